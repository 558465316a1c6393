/*
 * Maps Musteri table rows to DaMusteri objects and runs the table's insert, filtered select,
 * update and delete through OleDb. Each method gets a connection from Yardimci.BaglantiAc, builds
 * one command and runs it. A finally block closes the connection, so an exception still releases
 * it before the bare rethrow passes it on unchanged. The methods read only from their argument or
 * parameters, never from the instance they are called on, so the same type serves both as a row
 * and as the object that loads and saves rows.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    /// <summary>
    /// One instance holds one customer row. ID is filled from the database on read and is the key
    /// Guncelle matches on, while Ekle leaves it out of the insert.
    /// </summary>
    public class DaMusteri
    {
        public int ID { get; set; }
        public string AdSoyad { get; set; }
        public string Telefon { get; set; }
        public string Adres1 { get; set; }
        public string Adres2 { get; set; }

        /// <summary>
        /// OleDb binds parameters by position, not by name, so the four AddWithValue calls must
        /// stay in the same order as the placeholders in the VALUES list. Moving one shifts every
        /// value into the wrong column.
        /// </summary>
        public void Ekle(DaMusteri Veri)
        {
            // No Open call appears anywhere in this class, so the connection handed back here must
            // already be open for the command to execute.
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
INSERT INTO Musteri
(AdSoyad,Telefon,Adres1,Adres2)
VALUES
(@AdSoyad,@Telefon,@Adres1,@Adres2)";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@AdSoyad", Veri.AdSoyad);
                komut.Parameters.AddWithValue("@Telefon", Veri.Telefon);
                komut.Parameters.AddWithValue("@Adres1", Veri.Adres1);
                komut.Parameters.AddWithValue("@Adres2", Veri.Adres2);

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

        public List<DaMusteri> HepsiniGetir(int? ID = null, string AdSoyad = null, string Telefon = null)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            // The constant 1=1 condition lets every optional filter be appended with a leading
            // AND, whichever filters are present.
            string Sorgu = "Select * From Musteri WHERE 1=1";

            if (ID.HasValue)
            {
                Sorgu += " AND ID=" + ID;
            }

            if (!string.IsNullOrEmpty(AdSoyad))
            {
                Sorgu += " AND AdSoyad Like @AdSoyad";
            }

            if (!string.IsNullOrEmpty(Telefon))
            {
                Sorgu += " AND Telefon=@Telefon";
            }

            List<DaMusteri> liste = new List<DaMusteri>();

            try
            {
                OleDbCommand komut = new OleDbCommand(Sorgu, Baglanti);

                // Parameters are added in the same order their placeholders were appended above,
                // which positional binding depends on. The surrounding wildcards turn the name
                // filter into a match anywhere in AdSoyad.
                if (!string.IsNullOrEmpty(AdSoyad))
                {
                    komut.Parameters.AddWithValue("@AdSoyad", "%" + AdSoyad + "%");
                }

                if (!string.IsNullOrEmpty(Telefon))
                {
                    komut.Parameters.AddWithValue("@Telefon", Telefon);
                }

                OleDbDataReader oku;
                using (oku = komut.ExecuteReader())
                {
                    while (oku.Read())
                    {
                        DaMusteri item = new DaMusteri();
                        // Columns are read by name, so the column order returned by Select * does
                        // not matter, but each named column must exist.
                        item.ID = Convert.ToInt32(Settings.ToEmpty(oku["ID"]));
                        item.AdSoyad = Convert.ToString(Settings.ToEmpty(oku["AdSoyad"]));
                        item.Telefon = Convert.ToString(Settings.ToEmpty(oku["Telefon"]));
                        item.Adres1 = Convert.ToString(Settings.ToEmpty(oku["Adres1"]));
                        item.Adres2 = Convert.ToString(Settings.ToEmpty(oku["Adres2"]));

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

        public void Guncelle(DaMusteri Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
UPDATE 
    Musteri
SET   
    AdSoyad=@AdSoyad,
    Telefon=@Telefon,
    Adres1=@Adres1,
    Adres2=@Adres2
WHERE 
    ID=@ID";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@AdSoyad", Veri.AdSoyad);
                komut.Parameters.AddWithValue("@Telefon", Veri.Telefon);
                komut.Parameters.AddWithValue("@Adres1", Veri.Adres1);
                komut.Parameters.AddWithValue("@Adres2", Veri.Adres2);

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
        /// Deletes at most the one row with this ID. A non-matching ID changes nothing and gives no
        /// signal.
        /// </summary>
        public void Sil(int? ID)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
DELETE FROM
    Musteri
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
