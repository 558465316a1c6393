/*
 * Maps Rapor table rows to DaRapor objects and provides insert, multi-filter select, update and
 * delete over OleDb. Each method takes its connection from Yardimci.BaglantiAc, runs a single
 * command and closes the connection in a finally block, letting exceptions propagate. Customer
 * name, phone and both addresses are written into each row alongside MusteriID, and nothing in
 * this code refreshes them when the Musteri row changes. HepsiniGetir is the most involved part:
 * it assembles its WHERE clause and matching parameters from up to eleven optional filters plus an
 * optional sort.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    /// <summary>
    /// Properties mirror the Rapor columns one to one. SecilenAdres is stored as its own text next
    /// to Adres and Adres2, and nothing here ties it to either of them.
    /// </summary>
    public class DaRapor
    {
        public int ID { get; set; }
        public int MusteriID { get; set; }
        public string AdSoyad { get; set; }
        public string Telefon { get; set; }
        public string Adres { get; set; }
        public string Adres2 { get; set; }
        public string SecilenAdres { get; set; }
        public string SiparisNot { get; set; }
        public bool EmanetVarmi { get; set; }
        public bool BorcBakiye { get; set; }
        public DateTime Tarih { get; set; }
        public double ToplamMiktar { get; set; }
        public double ToplamTutar { get; set; }
        public string Tip { get; set; }
        public string Kullanici { get; set; }
        public string Kullanici2 { get; set; }
        public double Iskonto { get; set; }
        public string OdemeSekli { get; set; }
        public string ServisPersonelAd { get; set; }

        /// <summary>
        /// Inserts one row from Veri, leaving ID to the database. OleDb matches the eighteen
        /// parameters to the placeholders by position. Adding, removing or reordering a column
        /// therefore means changing the column list, the VALUES list and the AddWithValue sequence
        /// together.
        /// </summary>
        public void Ekle(DaRapor Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
INSERT INTO Rapor
(MusteriID,AdSoyad,Telefon,Adres,Adres2,SecilenAdres,SiparisNot,EmanetVarmi,BorcBakiye,Tarih,ToplamMiktar,ToplamTutar,Tip,Kullanici,Kullanici2,Iskonto,OdemeSekli,ServisPersonelAd)
VALUES
(@MusteriID,@AdSoyad,@Telefon,@Adres,@Adres2,@SecilenAdres,@SiparisNot,@EmanetVarmi,@BorcBakiye,@Tarih,@ToplamMiktar,@ToplamTutar,@Tip,@Kullanici,@Kullanici2,@Iskonto,@OdemeSekli,@ServisPersonelAd)";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@MusteriID", Veri.MusteriID);
                komut.Parameters.AddWithValue("@AdSoyad", Veri.AdSoyad);
                komut.Parameters.AddWithValue("@Telefon", Veri.Telefon);
                komut.Parameters.AddWithValue("@Adres", Veri.Adres);
                komut.Parameters.AddWithValue("@Adres2", Veri.Adres2);
                komut.Parameters.AddWithValue("@SecilenAdres", Veri.SecilenAdres);
                komut.Parameters.AddWithValue("@SiparisNot", Veri.SiparisNot);
                komut.Parameters.AddWithValue("@EmanetVarmi", Veri.EmanetVarmi);
                komut.Parameters.AddWithValue("@BorcBakiye", Veri.BorcBakiye);
                komut.Parameters.AddWithValue("@Tarih", Veri.Tarih);
                // ToplamMiktar, ToplamTutar and Iskonto are stored exactly as supplied. Nothing
                // here derives ToplamTutar from line rows or applies Iskonto to it.
                komut.Parameters.AddWithValue("@ToplamMiktar", Veri.ToplamMiktar);
                komut.Parameters.AddWithValue("@ToplamTutar", Veri.ToplamTutar);
                komut.Parameters.AddWithValue("@Tip", Veri.Tip);
                komut.Parameters.AddWithValue("@Kullanici", Veri.Kullanici);
                komut.Parameters.AddWithValue("@Kullanici2", Veri.Kullanici2);
                komut.Parameters.AddWithValue("@Iskonto", Veri.Iskonto);
                komut.Parameters.AddWithValue("@OdemeSekli", Veri.OdemeSekli);
                komut.Parameters.AddWithValue("@ServisPersonelAd", Veri.ServisPersonelAd);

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
        /// All given filters are combined with AND. String filters are tested with IsNullOrEmpty,
        /// so an empty string means no filter. Nullable filters are tested with HasValue, so
        /// emanetVarmi or borcBakiye set to false still filters, keeping only rows where that flag
        /// is false, while null leaves the flag unchecked.
        /// </summary>
        public List<DaRapor> HepsiniGetir(int? ID = null, int? MusteriID = null, DateTime? Tarih1 = null, DateTime? Tarih2 = null, string AdSoyad = null, string Telefon = null, bool? emanetVarmi = null, bool? borcBakiye = null, string Tip = null, string OdemeSekli = null, string ServisPersonelAd = null, string OrderBy = null)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            // Example: MusteriID 7, emanetVarmi true and Tip "X" give "Select * From Rapor WHERE
            // 1=1 AND MusteriID=7 AND EmanetVarmi=@emanetVarmi AND Tip=@Tip", and the parameters
            // true then "X" are bound in that order.
            string Sorgu = "Select * From Rapor WHERE 1=1";

            if (ID.HasValue)
            {
                Sorgu += " AND ID=" + ID;
            }

            if (MusteriID.HasValue)
            {
                Sorgu += " AND MusteriID=" + MusteriID;
            }

            // Both date bounds are inclusive, and either may be left open. Tarih is compared with
            // its time of day, so a Tarih2 at midnight drops every row stamped later on that same
            // day.
            if (Tarih1.HasValue)
            {
                Sorgu += " AND Tarih>=@Tarih1";
            }

            if (Tarih2.HasValue)
            {
                Sorgu += " AND Tarih<=@Tarih2";
            }

            // AdSoyad is a contains match through the wildcards added at binding time. Telefon,
            // Tip, OdemeSekli and ServisPersonelAd must match exactly.
            if (!string.IsNullOrEmpty(AdSoyad))
            {
                Sorgu += " AND AdSoyad Like @AdSoyad";
            }

            if (!string.IsNullOrEmpty(Telefon))
            {
                Sorgu += " AND Telefon=@Telefon";
            }

            if (emanetVarmi.HasValue)
            {
                Sorgu += " AND EmanetVarmi=@emanetVarmi";
            }

            if (borcBakiye.HasValue)
            {
                Sorgu += " AND BorcBakiye=@borcBakiye";
            }

            if (!string.IsNullOrEmpty(Tip))
            {
                Sorgu += " AND Tip=@Tip";
            }

            if (!string.IsNullOrEmpty(OdemeSekli))
            {
                Sorgu += " AND OdemeSekli=@OdemeSekli";
            }

            if (!string.IsNullOrEmpty(ServisPersonelAd))
            {
                Sorgu += " AND ServisPersonelAd=@ServisPersonelAd";
            }

            // The sort text is appended after every WHERE condition, since ORDER BY has to end the
            // statement. It is inserted as given, so it must be column syntax such as "Tarih
            // DESC". Without it, rows come back in whatever order the database returns.
            if (!string.IsNullOrEmpty(OrderBy))
            {
                Sorgu += " ORDER BY " + OrderBy;
            }

            List<DaRapor> liste = new List<DaRapor>();

            try
            {
                // Parameters are bound in the order their placeholders were appended: Tarih1,
                // Tarih2, AdSoyad, Telefon, emanetVarmi, borcBakiye, Tip, OdemeSekli,
                // ServisPersonelAd. Each is guarded by the same condition as its placeholder. A
                // new filter added above must get its parameter at the matching spot below. ID and
                // MusteriID need no parameter because their values are written into the text.
                OleDbCommand komut = new OleDbCommand(Sorgu, Baglanti);

                if (Tarih1.HasValue)
                {
                    komut.Parameters.AddWithValue("@Tarih1", Tarih1.Value);
                }

                if (Tarih2.HasValue)
                {
                    komut.Parameters.AddWithValue("@Tarih2", Tarih2.Value);
                }

                if (!string.IsNullOrEmpty(AdSoyad))
                {
                    komut.Parameters.AddWithValue("@AdSoyad", "%" + AdSoyad + "%");
                }

                if (!string.IsNullOrEmpty(Telefon))
                {
                    komut.Parameters.AddWithValue("@Telefon", Telefon);
                }

                if (emanetVarmi.HasValue)
                {
                    komut.Parameters.AddWithValue("@emanetVarmi", emanetVarmi.Value);
                }

                if (borcBakiye.HasValue)
                {
                    komut.Parameters.AddWithValue("@borcBakiye", borcBakiye.Value);
                }

                if (!string.IsNullOrEmpty(Tip))
                {
                    komut.Parameters.AddWithValue("@Tip", Tip);
                }

                if (!string.IsNullOrEmpty(OdemeSekli))
                {
                    komut.Parameters.AddWithValue("@OdemeSekli", OdemeSekli);
                }

                if (!string.IsNullOrEmpty(ServisPersonelAd))
                {
                    komut.Parameters.AddWithValue("@ServisPersonelAd", ServisPersonelAd);
                }

                OleDbDataReader oku;
                using (oku = komut.ExecuteReader())
                {
                    while (oku.Read())
                    {
                        // Each row becomes a fresh DaRapor. Fields are read by column name and
                        // converted to the property types, so every Rapor column listed here must
                        // exist under that name.
                        DaRapor item = new DaRapor();
                        item.ID = Convert.ToInt32(Settings.ToEmpty(oku["ID"]));
                        item.MusteriID = Convert.ToInt32(Settings.ToEmpty(oku["MusteriID"]));
                        item.AdSoyad = Convert.ToString(Settings.ToEmpty(oku["AdSoyad"]));
                        item.Telefon = Convert.ToString(Settings.ToEmpty(oku["Telefon"]));
                        item.Adres = Convert.ToString(Settings.ToEmpty(oku["Adres"]));
                        item.Adres2 = Convert.ToString(Settings.ToEmpty(oku["Adres2"]));
                        item.SecilenAdres = Convert.ToString(Settings.ToEmpty(oku["SecilenAdres"]));
                        item.SiparisNot = Convert.ToString(Settings.ToEmpty(oku["SiparisNot"]));
                        item.EmanetVarmi = Convert.ToBoolean(Settings.ToEmpty(oku["EmanetVarmi"]));
                        item.BorcBakiye = Convert.ToBoolean(Settings.ToEmpty(oku["BorcBakiye"]));
                        item.Tarih = Convert.ToDateTime(Settings.ToEmpty(oku["Tarih"]));
                        item.ToplamMiktar = Convert.ToDouble(Settings.ToEmpty(oku["ToplamMiktar"]));
                        item.ToplamTutar = Convert.ToDouble(Settings.ToEmpty(oku["ToplamTutar"]));
                        item.Tip = Convert.ToString(Settings.ToEmpty(oku["Tip"]));
                        item.Kullanici = Convert.ToString(Settings.ToEmpty(oku["Kullanici"]));
                        item.Kullanici2 = Convert.ToString(Settings.ToEmpty(oku["Kullanici2"]));
                        item.Iskonto = Convert.ToDouble(Settings.ToEmpty(oku["Iskonto"]));
                        item.OdemeSekli = Convert.ToString(Settings.ToEmpty(oku["OdemeSekli"]));
                        item.ServisPersonelAd = Convert.ToString(Settings.ToEmpty(oku["ServisPersonelAd"]));

                        liste.Add(item);
                    }
                }
                oku.Close();
                Baglanti.Close();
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

        public void Guncelle(DaRapor Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
UPDATE 
    Rapor
SET   
    MusteriID=@MusteriID,
    AdSoyad=@AdSoyad,
    Telefon=@Telefon,
    Adres=@Adres,
    Adres2=@Adres2,
    SecilenAdres=@SecilenAdres,
    SiparisNot=@SiparisNot,
    EmanetVarmi=@EmanetVarmi,
    BorcBakiye=@BorcBakiye,
    Tarih=@Tarih,
    ToplamMiktar=@ToplamMiktar,
    ToplamTutar=@ToplamTutar,
    Tip=@Tip,
    Kullanici=@Kullanici,
    Kullanici2=@Kullanici2,
    Iskonto=@Iskonto,
    OdemeSekli=@OdemeSekli,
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
                komut.Parameters.AddWithValue("@EmanetVarmi", Veri.EmanetVarmi);
                komut.Parameters.AddWithValue("@BorcBakiye", Veri.BorcBakiye);
                komut.Parameters.AddWithValue("@Tarih", Veri.Tarih);
                komut.Parameters.AddWithValue("@ToplamMiktar", Veri.ToplamMiktar);
                komut.Parameters.AddWithValue("@ToplamTutar", Veri.ToplamTutar);
                komut.Parameters.AddWithValue("@Tip", Veri.Tip);
                komut.Parameters.AddWithValue("@Kullanici", Veri.Kullanici);
                komut.Parameters.AddWithValue("@Kullanici2", Veri.Kullanici2);
                komut.Parameters.AddWithValue("@Iskonto", Veri.Iskonto);
                komut.Parameters.AddWithValue("@OdemeSekli", Veri.OdemeSekli);
                komut.Parameters.AddWithValue("@ServisPersonelAd", Veri.ServisPersonelAd);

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
        /// Removes only the Rapor row with this ID. Rows in other tables that carry this ID, such
        /// as RaporSiparis lines, are not touched here. A non-matching ID is a silent no-op.
        /// </summary>
        public void Sil(int? ID)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
DELETE FROM
    Rapor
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
    }
}
