/*
 * Keeps MasaOzellestirme rows, each pairing an EskiAdi with a YeniAdi and a GrupAdi, with the
 * class doubling as the row object. Ekle inserts a row, HepsiniGetir reads rows with any mix of
 * optional filters, Guncelle rewrites the three text columns of one ID and Sil removes one ID.
 * Every method opens its own connection through Yardimci.BaglantiAc, runs one statement and closes
 * the connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    public class DaMasaOzellestirme
    {
        public int ID { get; set; }
        public string EskiAdi { get; set; }
        public string YeniAdi { get; set; }
        public string GrupAdi { get; set; }

        public void Ekle(DaMasaOzellestirme Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
INSERT INTO MasaOzellestirme
(EskiAdi,YeniAdi,GrupAdi)
VALUES
(@EskiAdi,@YeniAdi,@GrupAdi)";


                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);


                // OleDb binds these parameters by position, so they follow the column order of the
                // INSERT.
                komut.Parameters.AddWithValue("@EskiAdi", Veri.EskiAdi);
                komut.Parameters.AddWithValue("@YeniAdi", Veri.YeniAdi);
                komut.Parameters.AddWithValue("@GrupAdi", Veri.GrupAdi);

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

        public List<DaMasaOzellestirme> HepsiniGetir(int? ID, string EskiAdi, string YeniAdi, string GrupAdi)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            string Sorgu = "Select * From MasaOzellestirme WHERE 1=1";

            if (ID.HasValue)
            {
                // ID is an int, so it is written into the SQL as a number and needs no parameter
                // slot.
                Sorgu += " AND ID=" + ID;
            }

            if (!string.IsNullOrEmpty(EskiAdi))
            {
                Sorgu += " AND EskiAdi=@EskiAdi";
            }

            if (!string.IsNullOrEmpty(YeniAdi))
            {
                Sorgu += " AND YeniAdi=@YeniAdi";
            }

            if (!string.IsNullOrEmpty(GrupAdi))
            {
                Sorgu += " AND GrupAdi=@GrupAdi";
            }


            List<DaMasaOzellestirme> liste = new List<DaMasaOzellestirme>();

            try
            {
                OleDbCommand komut = new OleDbCommand(Sorgu, Baglanti);

                // These three tests repeat the ones that built the query, in the same order, so
                // each value lands on its own placeholder under positional binding; reordering
                // only one of the two blocks would swap the values.
                if (!string.IsNullOrEmpty(EskiAdi))
                {
                    komut.Parameters.AddWithValue("@EskiAdi", EskiAdi);
                }

                if (!string.IsNullOrEmpty(YeniAdi))
                {
                    komut.Parameters.AddWithValue("@YeniAdi", YeniAdi);
                }

                if (!string.IsNullOrEmpty(GrupAdi))
                {
                    komut.Parameters.AddWithValue("@GrupAdi", GrupAdi);
                }

                OleDbDataReader oku;
                using (oku = komut.ExecuteReader())
                {
                    while (oku.Read())
                    {
                        DaMasaOzellestirme item = new DaMasaOzellestirme();
                        item.ID = Convert.ToInt32(Settings.ToEmpty(oku["ID"]));
                        item.EskiAdi = Convert.ToString(Settings.ToEmpty(oku["EskiAdi"]));
                        item.YeniAdi = Convert.ToString(Settings.ToEmpty(oku["YeniAdi"]));
                        item.GrupAdi = Convert.ToString(Settings.ToEmpty(oku["GrupAdi"]));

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

        /// <summary>
        /// Replaces EskiAdi, YeniAdi and GrupAdi of the row whose ID equals Veri.ID. All three are
        /// written, so a partly filled Veri overwrites the columns it leaves unset.
        /// </summary>
        public void Guncelle(DaMasaOzellestirme Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
UPDATE 
    MasaOzellestirme
SET   
    EskiAdi=@EskiAdi,
    YeniAdi=@YeniAdi,
    GrupAdi=@GrupAdi
WHERE 
    ID=@ID";


                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);


                komut.Parameters.AddWithValue("@EskiAdi", Veri.EskiAdi);
                komut.Parameters.AddWithValue("@YeniAdi", Veri.YeniAdi);
                komut.Parameters.AddWithValue("@GrupAdi", Veri.GrupAdi);

                // Added last to match the ID placeholder in the WHERE clause.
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
        /// Removes the row with this ID. If no row matches, nothing changes and no error is raised.
        /// </summary>
        public void Sil(int? ID)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {

                string SqlEkle = @"
DELETE FROM
    MasaOzellestirme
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
