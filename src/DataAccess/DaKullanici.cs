/*
 * Stores Kullanici rows, each holding a user name, a Sifre value, a Yetki and a last-login string,
 * with the class doubling as the row object. Ekle inserts a row, HepsiniGetir reads rows with
 * optional filters, Guncelle rewrites all columns of one ID and Sil removes one ID. HepsiniGetir
 * can match a name and a Sifre value together, returning only rows where both columns equal the
 * given strings. Each method opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    public class DaKullanici
    {
        public int ID { get; set; }
        public string KullaniciAdi { get; set; }
        public string Sifre { get; set; }
        public string Yetki { get; set; }
        public string SonGirisTarihi { get; set; }





        /// <summary>
        /// OleDb binds the four parameters in the order they are added, which is the placeholder
        /// order of the VALUES list.
        /// </summary>
        public void Ekle(DaKullanici Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
INSERT INTO Kullanici
(KullaniciAdi,Sifre,Yetki,SonGirisTarihi)
VALUES
(@KullaniciAdi,@Sifre,@Yetki,@SonGirisTarihi)";


                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);


                komut.Parameters.AddWithValue("@KullaniciAdi", Veri.KullaniciAdi);
                komut.Parameters.AddWithValue("@Sifre", Veri.Sifre);
                komut.Parameters.AddWithValue("@Yetki", Veri.Yetki);
                komut.Parameters.AddWithValue("@SonGirisTarihi", Veri.SonGirisTarihi);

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





        public List<DaKullanici> HepsiniGetir(int? ID, string KullaniciAdi, string Sifre)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            string Sorgu = "Select * From Kullanici WHERE 1=1";

            if (ID.HasValue)
            {
                Sorgu += " AND ID=" + ID;
            }

            if (!string.IsNullOrEmpty(KullaniciAdi))
            {
                Sorgu += " AND KullaniciAdi=@KullaniciAdi";
            }

            // When Sifre is empty this condition is left out, so a name-only call returns the user
            // whatever its stored Sifre is.
            if (!string.IsNullOrEmpty(Sifre))
            {
                Sorgu += " AND Sifre=@Sifre";
            }


            List<DaKullanici> liste = new List<DaKullanici>();

            try
            {
                OleDbCommand komut = new OleDbCommand(Sorgu, Baglanti);

                // Parameters are added under the same tests and in the same order as their
                // conditions, because OleDb binds them by position. The ID condition is literal
                // text, so it takes no slot.
                if (!string.IsNullOrEmpty(KullaniciAdi))
                {
                    komut.Parameters.AddWithValue("@KullaniciAdi", KullaniciAdi);
                }

                if (!string.IsNullOrEmpty(Sifre))
                {
                    komut.Parameters.AddWithValue("@Sifre", Sifre);
                }

                OleDbDataReader oku;
                using (oku = komut.ExecuteReader())
                {

                    while (oku.Read())
                    {
                        DaKullanici item = new DaKullanici();
                        item.ID = Convert.ToInt32(Settings.ToEmpty(oku["ID"]));
                        item.KullaniciAdi = Convert.ToString(Settings.ToEmpty(oku["KullaniciAdi"]));
                        item.Sifre = Convert.ToString(Settings.ToEmpty(oku["Sifre"]));
                        item.Yetki = Convert.ToString(Settings.ToEmpty(oku["Yetki"]));
                        // SonGirisTarihi is kept as a string on both read and write; no date
                        // parsing takes place here.
                        item.SonGirisTarihi = Convert.ToString(Settings.ToEmpty(oku["SonGirisTarihi"]));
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
        /// Overwrites all four columns of the row whose ID equals Veri.ID, so Veri must carry the
        /// current values of any column that should stay as it is.
        /// </summary>
        public void Guncelle(DaKullanici Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
UPDATE 
    Kullanici
SET   
    KullaniciAdi=@KullaniciAdi,
    Sifre=@Sifre,
    Yetki=@Yetki,
    SonGirisTarihi=@SonGirisTarihi
WHERE 
    ID=@ID";


                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);


                komut.Parameters.AddWithValue("@KullaniciAdi", Veri.KullaniciAdi);
                komut.Parameters.AddWithValue("@Sifre", Veri.Sifre);
                komut.Parameters.AddWithValue("@Yetki", Veri.Yetki);
                komut.Parameters.AddWithValue("@SonGirisTarihi", Veri.SonGirisTarihi);

                // Added last because the ID placeholder comes last, in the WHERE clause.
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
        /// Deletes the row with the given ID. If no row matches, ExecuteNonQuery returns 0 and no
        /// exception follows.
        /// </summary>
        public void Sil(int? ID)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {

                string SqlEkle = @"
DELETE FROM
    Kullanici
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
