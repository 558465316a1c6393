/*
 * Maps Siparis rows, item lines grouped by SiparisTekID, to DaSiparis objects. It provides insert,
 * filtered select, update, single-row delete and deletion of a whole group. Lines are added one by
 * one with Ekle, listed per group through HepsiniGetir's TekSiparisID filter, and removed together
 * with SilSiparisTekID. Unlike RaporSiparis lines, these rows carry no date and can be edited or
 * deleted. Every method takes its connection from Yardimci.BaglantiAc, runs one command and closes
 * the connection in a finally block, letting any exception propagate.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    /// <summary>
    /// SiparisTekID is the only link between the lines of one group. Nothing in this class checks
    /// that the value refers to an existing record.
    /// </summary>
    public class DaSiparis
    {
        public int ID { get; set; }
        public int SiparisTekID { get; set; }
        public int StokID { get; set; }
        public string StokAdi { get; set; }
        public double Fiyat { get; set; }
        public double Miktar { get; set; }
        public double ToplamTutar { get; set; }

        /// <summary>
        /// Inserts one line. ToplamTutar is stored as passed, so a caller who changes Fiyat or
        /// Miktar must recompute it before saving. Parameter order follows the column list because
        /// OleDb binds by position.
        /// </summary>
        public void Ekle(DaSiparis Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
INSERT INTO Siparis
(SiparisTekID,StokID,StokAdi,Fiyat,Miktar,ToplamTutar)
VALUES
(@SiparisTekID,@StokID,@StokAdi,@Fiyat,@Miktar,@ToplamTutar)";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@SiparisTekID", Veri.SiparisTekID);
                komut.Parameters.AddWithValue("@StokID", Veri.StokID);
                komut.Parameters.AddWithValue("@StokAdi", Veri.StokAdi);
                komut.Parameters.AddWithValue("@Fiyat", Veri.Fiyat);
                komut.Parameters.AddWithValue("@Miktar", Veri.Miktar);
                komut.Parameters.AddWithValue("@ToplamTutar", Veri.ToplamTutar);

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

        public List<DaSiparis> HepsiniGetir(int? ID = null, int? StokID = null, double? Fiyat = null, int? TekSiparisID = null, string StokAdi = null, double? Miktar = null)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            string Sorgu = "Select * From Siparis WHERE 1=1";

            if (ID.HasValue)
            {
                Sorgu += " AND ID=" + ID;
            }

            if (StokID.HasValue)
            {
                Sorgu += " AND StokID=" + StokID;
            }

            if (Fiyat.HasValue)
            {
                Sorgu += " AND Fiyat=@Fiyat";
            }

            if (TekSiparisID.HasValue)
            {
                Sorgu += " AND SiparisTekID=" + TekSiparisID;
            }

            if (!string.IsNullOrEmpty(StokAdi))
            {
                Sorgu += " AND StokAdi=@StokAdi";
            }

            if (Miktar.HasValue)
            {
                Sorgu += " AND Miktar=@Miktar";
            }

            List<DaSiparis> liste = new List<DaSiparis>();

            try
            {
                OleDbCommand komut = new OleDbCommand(Sorgu, Baglanti);

                // Parameters follow the order Fiyat, StokAdi, Miktar in which their placeholders
                // were appended. The integer filters need none, because their values sit in the
                // text.
                if (Fiyat.HasValue)
                {
                    komut.Parameters.AddWithValue("@Fiyat", Fiyat.Value);
                }

                if (!string.IsNullOrEmpty(StokAdi))
                {
                    komut.Parameters.AddWithValue("@StokAdi", StokAdi);
                }

                if (Miktar.HasValue)
                {
                    komut.Parameters.AddWithValue("@Miktar", Miktar.Value);
                }

                OleDbDataReader oku;
                using (oku = komut.ExecuteReader())
                {
                    while (oku.Read())
                    {
                        // Each row becomes a new object, with columns read by name, so Siparis
                        // must expose all seven columns under these names.
                        DaSiparis item = new DaSiparis();
                        item.ID = Convert.ToInt32(Settings.ToEmpty(oku["ID"]));
                        item.SiparisTekID = Convert.ToInt32(Settings.ToEmpty(oku["SiparisTekID"]));
                        item.StokID = Convert.ToInt32(Settings.ToEmpty(oku["StokID"]));
                        item.StokAdi = Convert.ToString(Settings.ToEmpty(oku["StokAdi"]));
                        item.Fiyat = Convert.ToDouble(Settings.ToEmpty(oku["Fiyat"]));
                        item.Miktar = Convert.ToDouble(Settings.ToEmpty(oku["Miktar"]));
                        item.ToplamTutar = Convert.ToDouble(Settings.ToEmpty(oku["ToplamTutar"]));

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

        public void Guncelle(DaSiparis Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
UPDATE 
    Siparis
SET   
    SiparisTekID=@SiparisTekID,
    StokID=@StokID,
    StokAdi=@StokAdi,
    Fiyat=@Fiyat,
    Miktar=@Miktar,
    ToplamTutar=@ToplamTutar
WHERE 
    ID=@ID";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@SiparisTekID", Veri.SiparisTekID);
                komut.Parameters.AddWithValue("@StokID", Veri.StokID);
                komut.Parameters.AddWithValue("@StokAdi", Veri.StokAdi);
                komut.Parameters.AddWithValue("@Fiyat", Veri.Fiyat);
                komut.Parameters.AddWithValue("@Miktar", Veri.Miktar);
                komut.Parameters.AddWithValue("@ToplamTutar", Veri.ToplamTutar);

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
        /// Removes one line by its own ID. A non-matching ID is a silent no-op, and other lines of
        /// the same group stay.
        /// </summary>
        public void Sil(int? ID)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
DELETE FROM
    Siparis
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
        /// Removes every line whose SiparisTekID equals the argument, in one statement. If no lines
        /// match, nothing happens and no error is raised.
        /// </summary>
        public void SilSiparisTekID(int? SiparisTekID)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
DELETE FROM
    Siparis
WHERE  
    SiparisTekID=@SiparisTekID";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@SiparisTekID", SiparisTekID);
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
