/*
 * Maps RaporSiparis rows, the item lines tied to a Rapor row through RaporID, to DaRaporSiparis
 * objects, with only insert and filtered select. Each line records its own StokID, StokAdi, Fiyat,
 * Miktar, ToplamTutar and Tarih. Both methods take the connection from Yardimci.BaglantiAc, run
 * one command and close the connection in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    /// <summary>
    /// The class has no update or delete, so as far as it is concerned, lines written by Ekle stay
    /// exactly as inserted.
    /// </summary>
    public class DaRaporSiparis
    {
        public int ID { get; set; }
        public int RaporID { get; set; }
        public int StokID { get; set; }
        public string StokAdi { get; set; }
        public double Fiyat { get; set; }
        public double Miktar { get; set; }
        public double ToplamTutar { get; set; }
        public DateTime Tarih { get; set; }

        /// <summary>
        /// Inserts one line and leaves ID to the database. The seven parameters are bound by
        /// position, so their order must follow the column list. StokAdi and Fiyat are copied into
        /// the line at this point. ToplamTutar is stored as supplied rather than computed from
        /// Fiyat and Miktar.
        /// </summary>
        public void Ekle(DaRaporSiparis Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
INSERT INTO RaporSiparis
(RaporID,StokID,StokAdi,Fiyat,Miktar,ToplamTutar,Tarih)
VALUES
(@RaporID,@StokID,@StokAdi,@Fiyat,@Miktar,@ToplamTutar,@Tarih)";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@RaporID", Veri.RaporID);
                komut.Parameters.AddWithValue("@StokID", Veri.StokID);
                komut.Parameters.AddWithValue("@StokAdi", Veri.StokAdi);
                komut.Parameters.AddWithValue("@Fiyat", Veri.Fiyat);
                komut.Parameters.AddWithValue("@Miktar", Veri.Miktar);
                komut.Parameters.AddWithValue("@ToplamTutar", Veri.ToplamTutar);
                komut.Parameters.AddWithValue("@Tarih", Veri.Tarih);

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
        /// Filters combine with AND, and a null or empty argument skips its condition. Passing only
        /// RaporID returns all lines of that report: RaporID 12 gives "Select * From RaporSiparis
        /// WHERE 1=1 AND RaporID=12" with no parameters. Fiyat is an exact double equality test,
        /// and Tarih1 and Tarih2 bound Tarih inclusively, time of day included.
        /// </summary>
        public List<DaRaporSiparis> HepsiniGetir(int? ID = null, int? StokID = null, double? Fiyat = null, int? RaporID = null, string StokAdi = null, DateTime? Tarih1 = null, DateTime? Tarih2 = null)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            string Sorgu = "Select * From RaporSiparis WHERE 1=1";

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

            if (RaporID.HasValue)
            {
                Sorgu += " AND RaporID=" + RaporID;
            }

            if (!string.IsNullOrEmpty(StokAdi))
            {
                Sorgu += " AND StokAdi=@StokAdi";
            }

            if (Tarih1.HasValue)
            {
                Sorgu += " AND Tarih>=@Tarih1";
            }

            if (Tarih2.HasValue)
            {
                Sorgu += " AND Tarih<=@Tarih2";
            }

            List<DaRaporSiparis> liste = new List<DaRaporSiparis>();

            try
            {
                OleDbCommand komut = new OleDbCommand(Sorgu, Baglanti);

                // Parameters are bound in placeholder order: Fiyat, StokAdi, Tarih1, Tarih2. Each
                // is guarded by the same condition that appended its placeholder. ID, StokID and
                // RaporID carry their values in the text and need no parameter.
                if (Fiyat.HasValue)
                {
                    komut.Parameters.AddWithValue("@Fiyat", Fiyat.Value);
                }

                if (!string.IsNullOrEmpty(StokAdi))
                {
                    komut.Parameters.AddWithValue("@StokAdi", StokAdi);
                }

                if (Tarih1.HasValue)
                {
                    komut.Parameters.AddWithValue("@Tarih1", Tarih1.Value);
                }

                if (Tarih2.HasValue)
                {
                    komut.Parameters.AddWithValue("@Tarih2", Tarih2.Value);
                }

                OleDbDataReader oku;
                using (oku = komut.ExecuteReader())
                {
                    while (oku.Read())
                    {
                        // Each row becomes a new object, with columns read by name and converted
                        // to the property types.
                        DaRaporSiparis item = new DaRaporSiparis();
                        item.ID = Convert.ToInt32(Settings.ToEmpty(oku["ID"]));
                        item.RaporID = Convert.ToInt32(Settings.ToEmpty(oku["RaporID"]));
                        item.StokID = Convert.ToInt32(Settings.ToEmpty(oku["StokID"]));
                        item.StokAdi = Convert.ToString(Settings.ToEmpty(oku["StokAdi"]));
                        item.Fiyat = Convert.ToDouble(Settings.ToEmpty(oku["Fiyat"]));
                        item.Miktar = Convert.ToDouble(Settings.ToEmpty(oku["Miktar"]));
                        item.ToplamTutar = Convert.ToDouble(Settings.ToEmpty(oku["ToplamTutar"]));
                        item.Tarih = Convert.ToDateTime(Settings.ToEmpty(oku["Tarih"]));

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
    }
}
