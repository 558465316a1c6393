/*
 * Maps rows of the Stok table in the system database to objects and back. Each instance holds one
 * row, and the instance methods add, list, update or delete rows. Those methods read only their
 * arguments, never the instance's own properties, so the object they run on is just a handle. Each
 * method opens its own connection through Yardimci.BaglantiAc, runs one command and closes the
 * connection in finally, so calls share no connection state. Ekle and Guncelle send the same nine
 * columns in the same order, and Guncelle adds ID last for its WHERE clause.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    public class DaStok
    {
        /// <summary>
        /// Row key used by Guncelle and Sil; Ekle does not send it, so its value is ignored on
        /// insert.
        /// </summary>
        public int ID { get; set; }
        public string Adi { get; set; }
        public double Fiyat { get; set; }
        public double Miktar { get; set; }
        /// <summary>
        /// Sort key: HepsiniGetir returns rows in ascending Sira order.
        /// </summary>
        public int Sira { get; set; }
        public string Resim { get; set; }
        /// <summary>
        /// Both group columns are stored as given; nothing here checks that GrupAdi agrees with
        /// GrupID.
        /// </summary>
        public string GrupAdi { get; set; }
        public int GrupID { get; set; }
        public double ToplamMiktar { get; set; }
        public double SatilanMiktar { get; set; }

        public void Ekle(DaStok Veri)
        {
            OleDbConnection baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SQL = @"
INSERT INTO Stok
(Adi,Fiyat,Miktar,Sira,Resim,GrupAdi,GrupID,ToplamMiktar,SatilanMiktar)
VALUES
(@Adi,@Fiyat,@Miktar,@Sira,@Resim,@GrupAdi,@GrupID,@ToplamMiktar,@SatilanMiktar)";

                OleDbCommand command = new OleDbCommand(SQL, baglanti);

                // OLE DB binds parameters by position, not by name, so these calls must stay in
                // the same order as the placeholders in the VALUES list.
                command.Parameters.AddWithValue("@Adi", Veri.Adi);
                command.Parameters.AddWithValue("@Fiyat", Veri.Fiyat);
                command.Parameters.AddWithValue("@Miktar", Veri.Miktar);
                command.Parameters.AddWithValue("@Sira", Veri.Sira);
                command.Parameters.AddWithValue("@Resim", Veri.Resim);
                command.Parameters.AddWithValue("@GrupAdi", Veri.GrupAdi);
                command.Parameters.AddWithValue("@GrupID", Veri.GrupID);
                command.Parameters.AddWithValue("@ToplamMiktar", Veri.ToplamMiktar);
                command.Parameters.AddWithValue("@SatilanMiktar", Veri.SatilanMiktar);

                command.ExecuteNonQuery();
                command.Dispose();
                baglanti.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                baglanti.Close();
            }

        }
        public List<DaStok> HepsiniGetir(int? ID = null, string Adi = null, string GrupAdi = null, int? GrupID = null)
        {
            OleDbConnection baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            string SQL = "Select * From Stok WHERE 1=1";

            if (ID != null)
            {
                SQL += " AND ID=" + ID;
            }
            if (!(string.IsNullOrEmpty(GrupAdi)))
            {
                SQL += " AND GrupAdi=@GrupAdi";
            }
            if (!(string.IsNullOrEmpty(Adi)))
            {
                SQL += " AND Adi Like @Adi";
            }
            if (GrupID != null)
            {
                SQL += " AND GrupID=" + GrupID;
            }
            List<DaStok> liste = new List<DaStok>();
            try
            {
                SQL += " Order By Sira asc";

                OleDbCommand command = new OleDbCommand(SQL, baglanti);

                // The parameters are added in the order their placeholders were appended, GrupAdi
                // before Adi, because OLE DB matches them by position.
                if (!(string.IsNullOrEmpty(GrupAdi)))
                {
                    command.Parameters.AddWithValue("@GrupAdi", GrupAdi);
                }
                if (!(string.IsNullOrEmpty(Adi)))
                {
                    // The wildcards on both sides match any name that contains the text.
                    command.Parameters.AddWithValue("@Adi", "%" + Adi + "%");
                }

                OleDbDataReader reader;
                using (reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DaStok data = new DaStok();
                        // ToEmpty turns a database NULL into null, and Convert then yields 0 for
                        // numbers and an empty string for text, so NULL columns never raise an
                        // error here.
                        data.ID = Convert.ToInt32(Settings.ToEmpty(reader["ID"]));
                        data.Adi = Convert.ToString(Settings.ToEmpty(reader["Adi"]));
                        data.Fiyat = Convert.ToDouble(Settings.ToEmpty(reader["Fiyat"]));
                        data.Miktar = Convert.ToDouble(Settings.ToEmpty(reader["Miktar"]));
                        data.Sira = Convert.ToInt32(Settings.ToEmpty(reader["Sira"]));
                        data.Resim = Convert.ToString(Settings.ToEmpty(reader["Resim"]));
                        data.GrupAdi = Convert.ToString(Settings.ToEmpty(reader["GrupAdi"]));
                        data.GrupID = Convert.ToInt32(Settings.ToEmpty(reader["GrupID"]));
                        data.ToplamMiktar = Convert.ToDouble(Settings.ToEmpty(reader["ToplamMiktar"]));
                        data.SatilanMiktar = Convert.ToDouble(Settings.ToEmpty(reader["SatilanMiktar"]));
                        liste.Add(data);
                    }
                }
                reader.Close();

                baglanti.Close();

                return liste;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                baglanti.Close();
            }

        }
        /// <summary>
        /// Overwrites all nine data columns of the row whose ID equals Veri.ID. If no row has that
        /// ID, nothing changes and no error is raised.
        /// </summary>
        public void Guncelle(DaStok Veri)
        {
            OleDbConnection baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SQL = @"
UPDATE 
    Stok
SET   
    Adi=@Adi,
    Fiyat=@Fiyat,
    Miktar=@Miktar,
    Sira=@Sira,
    Resim=@Resim,
    GrupAdi=@GrupAdi,
    GrupID=@GrupID,
    ToplamMiktar=@ToplamMiktar,
    SatilanMiktar=@SatilanMiktar
WHERE 
    ID=@ID";

                OleDbCommand command = new OleDbCommand(SQL, baglanti);

                command.Parameters.AddWithValue("@Adi", Veri.Adi);
                command.Parameters.AddWithValue("@Fiyat", Veri.Fiyat);
                command.Parameters.AddWithValue("@Miktar", Veri.Miktar);
                command.Parameters.AddWithValue("@Sira", Veri.Sira);
                command.Parameters.AddWithValue("@Resim", Veri.Resim);
                command.Parameters.AddWithValue("@GrupAdi", Veri.GrupAdi);
                command.Parameters.AddWithValue("@GrupID", Veri.GrupID);
                command.Parameters.AddWithValue("@ToplamMiktar", Veri.ToplamMiktar);
                command.Parameters.AddWithValue("@SatilanMiktar", Veri.SatilanMiktar);
                // ID is added last because @ID is the last placeholder in the statement.
                command.Parameters.AddWithValue("@ID", Veri.ID);

                command.ExecuteNonQuery();
                command.Dispose();
                baglanti.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                baglanti.Close();
            }
        }
        /// <summary>
        /// Deletes the row with this ID. An ID with no row affects nothing and raises no error.
        /// </summary>
        public void Sil(int? ID)
        {
            OleDbConnection baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SQL = @"
DELETE FROM
    Stok
WHERE  
    ID=@ID";

                OleDbCommand command = new OleDbCommand(SQL, baglanti);

                command.Parameters.AddWithValue("@ID", ID);

                command.ExecuteNonQuery();
                command.Dispose();
                baglanti.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                baglanti.Close();
            }
        }

    }
}
