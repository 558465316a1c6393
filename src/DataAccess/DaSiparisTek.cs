/*
 * Stores, reads, updates and deletes rows of the SiparisTek table through OleDb, with one instance
 * of this class standing for each row. Every method opens its own connection with
 * Yardimci.BaglantiAc on Settings.VeritabaniSistem and closes it in a finally block, so no
 * connection is shared between calls. HepsiniGetir builds a SELECT from whichever filters are
 * given and maps each returned row back into a new instance. Ekle and Guncelle copy every property
 * except ID into command parameters. Sil and SilMusteriID delete by ID and by MusteriID.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    /// <summary>
    /// The methods never read their own instance's fields; they take the row to write as an
    /// argument or build new instances, so any instance, even an empty one, can run them.
    /// </summary>
    public class DaSiparisTek
    {
        /// <summary>
        /// Filled by HepsiniGetir and used as the WHERE key in Guncelle. Ekle leaves it out of the
        /// INSERT, so its value there has no effect.
        /// </summary>
        public int ID { get; set; }
        public int MusteriID { get; set; }
        public string AdSoyad { get; set; }
        public string Telefon { get; set; }
        public string Adres { get; set; }
        public string Adres2 { get; set; }
        public string SecilenAdres { get; set; }
        public string SiparisNot { get; set; }
        public bool SiparisNotunuYaziciyaEkle { get; set; }
        public bool EmanetVarmi { get; set; }
        public bool BorcBakiye { get; set; }
        public string Durum { get; set; }
        /// <summary>
        /// Kept as text: Ekle writes it as given and HepsiniGetir reads it back with
        /// Convert.ToString, so its format is whatever the caller stored.
        /// </summary>
        public string Tarih { get; set; }
        public double ToplamMiktar { get; set; }
        public double ToplamTutar { get; set; }
        public string Tip { get; set; }
        public string Kullanici { get; set; }
        public double Iskonto { get; set; }
        public string ServisPersonelAd { get; set; }

        /// <summary>
        /// Inserts Veri as a new row; every column except ID comes from the matching property of
        /// Veri.
        /// </summary>
        public void Ekle(DaSiparisTek Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
INSERT INTO SiparisTek
(MusteriID,AdSoyad,Telefon,Adres,Adres2,SecilenAdres,SiparisNot,SiparisNotunuYaziciyaEkle,EmanetVarmi,BorcBakiye,Durum,Tarih,ToplamMiktar,ToplamTutar,Tip,Kullanici,Iskonto,ServisPersonelAd)
VALUES
(@MusteriID,@AdSoyad,@Telefon,@Adres,@Adres2,@SecilenAdres,@SiparisNot,@SiparisNotunuYaziciyaEkle,@EmanetVarmi,@BorcBakiye,@Durum,@Tarih,@ToplamMiktar,@ToplamTutar,@Tip,@Kullanici,@Iskonto,@ServisPersonelAd)";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                // OleDb binds parameters by position, not by name, so these calls must follow the
                // order of the VALUES list; swapping two of them would store each value in the
                // other's column.
                komut.Parameters.AddWithValue("@MusteriID", Veri.MusteriID);
                komut.Parameters.AddWithValue("@AdSoyad", Veri.AdSoyad);
                komut.Parameters.AddWithValue("@Telefon", Veri.Telefon);
                komut.Parameters.AddWithValue("@Adres", Veri.Adres);
                komut.Parameters.AddWithValue("@Adres2", Veri.Adres2);
                komut.Parameters.AddWithValue("@SecilenAdres", Veri.SecilenAdres);
                komut.Parameters.AddWithValue("@SiparisNot", Veri.SiparisNot);
                komut.Parameters.AddWithValue("@SiparisNotunuYaziciyaEkle", Veri.SiparisNotunuYaziciyaEkle);
                komut.Parameters.AddWithValue("@EmanetVarmi", Veri.EmanetVarmi);
                komut.Parameters.AddWithValue("@BorcBakiye", Veri.BorcBakiye);
                komut.Parameters.AddWithValue("@Durum", Veri.Durum);
                komut.Parameters.AddWithValue("@Tarih", Veri.Tarih);
                komut.Parameters.AddWithValue("@ToplamMiktar", Veri.ToplamMiktar);
                komut.Parameters.AddWithValue("@ToplamTutar", Veri.ToplamTutar);
                komut.Parameters.AddWithValue("@Tip", Veri.Tip);
                komut.Parameters.AddWithValue("@Kullanici", Veri.Kullanici);
                komut.Parameters.AddWithValue("@Iskonto", Veri.Iskonto);
                komut.Parameters.AddWithValue("@ServisPersonelAd", Veri.ServisPersonelAd);

                komut.ExecuteNonQuery();
                komut.Dispose();
                Baglanti.Close();
            }
            catch (Exception)
            {
                // Rethrows the same exception with its stack intact; the finally block below still
                // runs.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed even when
                // ExecuteNonQuery throws; closing an already closed OleDbConnection does nothing.
                Baglanti.Close();
            }
        }

        /// <summary>
        /// Each argument left null (or empty, for strings) adds no condition, so a call with no
        /// arguments returns every row of the table.
        /// </summary>
        public List<DaSiparisTek> HepsiniGetir(int? ID = null, int? MusteriID = null, string AdSoyad = null, string Telefon = null, string Tip = null, string ServisPersonelAd = null)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            // The always-true 1=1 lets each filter below be appended as " AND ..." whether or not
            // an earlier one was added.
            string Sorgu = "Select * From SiparisTek WHERE 1=1";

            if (ID.HasValue)
            {
                // ID and MusteriID are ints, so they are written straight into the SQL text; the
                // string filters go through parameters instead.
                Sorgu += " AND ID=" + ID;
            }

            if (MusteriID.HasValue)
            {
                Sorgu += " AND MusteriID=" + MusteriID;
            }

            if (!string.IsNullOrEmpty(AdSoyad))
            {
                Sorgu += " AND AdSoyad=@AdSoyad";
            }

            if (!string.IsNullOrEmpty(Telefon))
            {
                Sorgu += " AND Telefon=@Telefon";
            }

            if (!string.IsNullOrEmpty(Tip))
            {
                Sorgu += " AND Tip=@Tip";
            }

            if (!string.IsNullOrEmpty(ServisPersonelAd))
            {
                Sorgu += " AND ServisPersonelAd=@ServisPersonelAd";
            }

            List<DaSiparisTek> liste = new List<DaSiparisTek>();

            try
            {
                OleDbCommand komut = new OleDbCommand(Sorgu, Baglanti);

                // Parameters are added in the same order their placeholders were appended, which
                // positional binding requires. Example: with ID=5 and Tip="Paket" the query ends
                // "WHERE 1=1 AND ID=5 AND Tip=@Tip" and only @Tip is added.
                if (!string.IsNullOrEmpty(AdSoyad))
                {
                    komut.Parameters.AddWithValue("@AdSoyad", AdSoyad);
                }

                if (!string.IsNullOrEmpty(Telefon))
                {
                    komut.Parameters.AddWithValue("@Telefon", Telefon);
                }

                if (!string.IsNullOrEmpty(Tip))
                {
                    komut.Parameters.AddWithValue("@Tip", Tip);
                }

                if (!string.IsNullOrEmpty(ServisPersonelAd))
                {
                    komut.Parameters.AddWithValue("@ServisPersonelAd", ServisPersonelAd);
                }

                OleDbDataReader oku;
                // The using block disposes the reader when the loop ends, also when a conversion
                // inside it throws.
                using (oku = komut.ExecuteReader())
                {
                    while (oku.Read())
                    {
                        DaSiparisTek item = new DaSiparisTek();
                        // Each column goes through Settings.ToEmpty before Convert, and the
                        // results fill a new instance, one per row.
                        item.ID = Convert.ToInt32(Settings.ToEmpty(oku["ID"]));
                        item.MusteriID = Convert.ToInt32(Settings.ToEmpty(oku["MusteriID"]));
                        item.AdSoyad = Convert.ToString(Settings.ToEmpty(oku["AdSoyad"]));
                        item.Telefon = Convert.ToString(Settings.ToEmpty(oku["Telefon"]));
                        item.Adres = Convert.ToString(Settings.ToEmpty(oku["Adres"]));
                        item.Adres2 = Convert.ToString(Settings.ToEmpty(oku["Adres2"]));
                        item.SecilenAdres = Convert.ToString(Settings.ToEmpty(oku["SecilenAdres"]));
                        item.SiparisNot = Convert.ToString(Settings.ToEmpty(oku["SiparisNot"]));
                        item.SiparisNotunuYaziciyaEkle = Convert.ToBoolean(Settings.ToEmpty(oku["SiparisNotunuYaziciyaEkle"]));
                        item.EmanetVarmi = Convert.ToBoolean(Settings.ToEmpty(oku["EmanetVarmi"]));
                        item.BorcBakiye = Convert.ToBoolean(Settings.ToEmpty(oku["BorcBakiye"]));
                        item.Durum = Convert.ToString(Settings.ToEmpty(oku["Durum"]));
                        item.Tarih = Convert.ToString(Settings.ToEmpty(oku["Tarih"]));
                        item.ToplamMiktar = Convert.ToDouble(Settings.ToEmpty(oku["ToplamMiktar"]));
                        item.ToplamTutar = Convert.ToDouble(Settings.ToEmpty(oku["ToplamTutar"]));
                        item.Tip = Convert.ToString(Settings.ToEmpty(oku["Tip"]));
                        item.Kullanici = Convert.ToString(Settings.ToEmpty(oku["Kullanici"]));
                        item.Iskonto = Convert.ToDouble(Settings.ToEmpty(oku["Iskonto"]));
                        item.ServisPersonelAd = Convert.ToString(Settings.ToEmpty(oku["ServisPersonelAd"]));

                        liste.Add(item);
                    }
                }
                oku.Close();
                Baglanti.Close();
                // An empty list comes back when no row matches; callers that index [0] must expect
                // that.
                return liste;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                Baglanti.Close();
            }
        }

        /// <summary>
        /// Same query as HepsiniGetir with the ServisPersonelAd filter always left out.
        /// </summary>
        public List<DaSiparisTek> HepsiniGetirMasa(int? ID, int? MusteriID, string AdSoyad, string Telefon, string Tip)
        {
            return HepsiniGetir(ID, MusteriID, AdSoyad, Telefon, Tip, null);
        }

        public void Guncelle(DaSiparisTek Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
UPDATE 
    SiparisTek
SET   
    MusteriID=@MusteriID,
    AdSoyad=@AdSoyad,
    Telefon=@Telefon,
    Adres=@Adres,
    Adres2=@Adres2,
    SecilenAdres=@SecilenAdres,
    SiparisNot=@SiparisNot,
    SiparisNotunuYaziciyaEkle=@SiparisNotunuYaziciyaEkle,
    EmanetVarmi=@EmanetVarmi,
    BorcBakiye=@BorcBakiye,
    Durum=@Durum,
    Tarih=@Tarih,
    ToplamMiktar=@ToplamMiktar,
    ToplamTutar=@ToplamTutar,
    Tip=@Tip,
    Kullanici=@Kullanici,
    Iskonto=@Iskonto,
    ServisPersonelAd=@ServisPersonelAd
WHERE 
    ID=@ID";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@MusteriID", Veri.MusteriID);
                komut.Parameters.AddWithValue("@AdSoyad", Veri.AdSoyad);
                komut.Parameters.AddWithValue("@Telefon", Veri.Telefon);
                komut.Parameters.AddWithValue("@Adres", Veri.Adres);
                komut.Parameters.AddWithValue("@Adres2", Veri.Adres2);
                komut.Parameters.AddWithValue("@SecilenAdres", Veri.SecilenAdres);
                komut.Parameters.AddWithValue("@SiparisNot", Veri.SiparisNot);
                komut.Parameters.AddWithValue("@SiparisNotunuYaziciyaEkle", Veri.SiparisNotunuYaziciyaEkle);
                komut.Parameters.AddWithValue("@EmanetVarmi", Veri.EmanetVarmi);
                komut.Parameters.AddWithValue("@BorcBakiye", Veri.BorcBakiye);
                komut.Parameters.AddWithValue("@Durum", Veri.Durum);
                komut.Parameters.AddWithValue("@Tarih", Veri.Tarih);
                komut.Parameters.AddWithValue("@ToplamMiktar", Veri.ToplamMiktar);
                komut.Parameters.AddWithValue("@ToplamTutar", Veri.ToplamTutar);
                komut.Parameters.AddWithValue("@Tip", Veri.Tip);
                komut.Parameters.AddWithValue("@Kullanici", Veri.Kullanici);
                komut.Parameters.AddWithValue("@Iskonto", Veri.Iskonto);
                komut.Parameters.AddWithValue("@ServisPersonelAd", Veri.ServisPersonelAd);

                // Added last because @ID is the last placeholder in the UPDATE text, after all the
                // SET values.
                komut.Parameters.AddWithValue("@ID", Veri.ID);

                komut.ExecuteNonQuery();
                komut.Dispose();
                Baglanti.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                Baglanti.Close();
            }
        }

        /// <summary>
        /// Removes the rows whose ID equals the argument; no matching row leaves the table
        /// unchanged without error.
        /// </summary>
        public void Sil(int? ID)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
DELETE FROM
    SiparisTek
WHERE  
    ID=@ID";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@ID", ID);
                komut.ExecuteNonQuery();
                komut.Dispose();
                Baglanti.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                Baglanti.Close();
            }
        }

        /// <summary>
        /// Removes every SiparisTek row of one customer, for example before or along with deleting
        /// that customer.
        /// </summary>
        public void SilMusteriID(int? MusteriID)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
DELETE FROM
    SiparisTek
WHERE  
    MusteriID=@MusteriID";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@MusteriID", MusteriID);
                komut.ExecuteNonQuery();
                komut.Dispose();
                Baglanti.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                Baglanti.Close();
            }
        }
    }
}
