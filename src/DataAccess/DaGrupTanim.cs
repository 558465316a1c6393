/*
 * Keeps GRUPTANIM rows, each an ID, a name Adi and a Tip, with the class doubling as the row
 * object. Ekle inserts rows, HepsiniGetir reads them with optional ID and Tip filters sorted by
 * Adi, and Guncelle and Sil act on one ID. Every method opens its own connection through
 * Yardimci.BaglantiAc and closes it in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    public class DaGrupTanim
    {
        public int ID { get; set; }
        public string Adi { get; set; }
        public string Tip { get; set; }





        public void Ekle(DaGrupTanim Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
INSERT INTO GRUPTANIM
(Adi,Tip)
VALUES
(Adi,Tip)";


                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);


                komut.Parameters.AddWithValue("@Adi", Veri.Adi);
                komut.Parameters.AddWithValue("@Tip", Veri.Tip);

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





        public List<DaGrupTanim> HepsiniGetir(int? ID, string Tip)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            // WHERE 1=1 lets every optional condition be appended starting with AND, whichever of
            // them are present.
            string Sorgu = "Select * From GRUPTANIM WHERE 1=1";

            if (ID.HasValue)
            {
                // ID is an int, so the concatenation puts a plain number into the SQL. It adds no
                // parameter, so it does not shift the positional binding of Tip.
                Sorgu += " AND ID=" + ID;
            }

            if (!string.IsNullOrEmpty(Tip))
            {
                Sorgu += " AND Tip=@Tip";
            }


            List<DaGrupTanim> liste = new List<DaGrupTanim>();

            try
            {
                // Appended after all filters so that the ORDER BY is the final clause of the
                // statement.
                Sorgu += " Order By Adi asc";
                OleDbCommand komut = new OleDbCommand(Sorgu, Baglanti);

                // Repeats the earlier test so that the parameter exists exactly when its
                // placeholder was added; OleDb binds by position and would otherwise pair values
                // wrongly.
                if (!string.IsNullOrEmpty(Tip))
                {
                    komut.Parameters.AddWithValue("@Tip", Tip);
                }

                OleDbDataReader oku;
                using (oku = komut.ExecuteReader())
                {
                    while (oku.Read())
                    {
                        DaGrupTanim item = new DaGrupTanim();
                        item.ID = Convert.ToInt32(Settings.ToEmpty(oku["ID"]));
                        item.Adi = Convert.ToString(Settings.ToEmpty(oku["Adi"]));
                        item.Tip = Convert.ToString(Settings.ToEmpty(oku["Tip"]));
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


        public void Guncelle(DaGrupTanim Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
UPDATE 
    GRUPTANIM
SET   
    Adi=@Adi,
    Tip=@Tip   
WHERE 
    ID=@ID";


                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);


                komut.Parameters.AddWithValue("@Adi", Veri.Adi);
                komut.Parameters.AddWithValue("@Tip", Veri.Tip);
                // Added last to match the position of the ID placeholder in the WHERE clause.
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
        /// Deletes the row with the given ID. If no row matches, ExecuteNonQuery returns 0 and
        /// nothing is reported.
        /// </summary>
        public void Sil(int? ID)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {

                string SqlEkle = @"
DELETE FROM
    GRUPTANIM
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
