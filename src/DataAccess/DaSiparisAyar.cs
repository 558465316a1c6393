/*
 * Reads and updates the SiparisAyar table, whose rows hold four boolean flags per ID. HepsiniGetir
 * loads all rows, or only the one with a given ID, into DaSiparisAyar objects. Guncelle writes all
 * four flags of one row back. There is no insert or delete, so the rows must already exist in the
 * table. Both methods take the connection from Yardimci.BaglantiAc and close it in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    public class DaSiparisAyar
    {
        public int ID { get; set; }
        public bool MasaHesapKesilinceFisYazdir { get; set; }
        public bool MobilKullaniciSiparisEklerseYazdir { get; set; }
        public bool MobilKullaniciSiparisEklerseSagAltUyari { get; set; }
        public bool MobilKullaniciSiparisEklerseSesliUyari { get; set; }

        /// <summary>
        /// Without an ID, every row is returned. With one, at most the row with that ID comes back,
        /// and an unknown ID gives an empty list, so a caller taking the first element must handle
        /// that case. Each flag is read by column name and converted with Convert.ToBoolean.
        /// </summary>
        public List<DaSiparisAyar> HepsiniGetir(int? ID = null)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            string Sorgu = "Select * From SiparisAyar WHERE 1=1";

            if (ID.HasValue)
            {
                Sorgu += " AND ID=" + ID;
            }

            List<DaSiparisAyar> liste = new List<DaSiparisAyar>();

            try
            {
                // The only possible filter is written into the text, so this command carries no
                // parameters.
                OleDbCommand komut = new OleDbCommand(Sorgu, Baglanti);

                OleDbDataReader oku;
                using (oku = komut.ExecuteReader())
                {
                    while (oku.Read())
                    {
                        DaSiparisAyar item = new DaSiparisAyar();
                        item.ID = Convert.ToInt32(Settings.ToEmpty(oku["ID"]));
                        item.MasaHesapKesilinceFisYazdir = Convert.ToBoolean(Settings.ToEmpty(oku["MasaHesapKesilinceFisYazdir"]));
                        item.MobilKullaniciSiparisEklerseYazdir = Convert.ToBoolean(Settings.ToEmpty(oku["MobilKullaniciSiparisEklerseYazdir"]));
                        item.MobilKullaniciSiparisEklerseSagAltUyari = Convert.ToBoolean(Settings.ToEmpty(oku["MobilKullaniciSiparisEklerseSagAltUyari"]));
                        item.MobilKullaniciSiparisEklerseSesliUyari = Convert.ToBoolean(Settings.ToEmpty(oku["MobilKullaniciSiparisEklerseSesliUyari"]));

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

        public void Guncelle(DaSiparisAyar Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                string SqlEkle = @"
UPDATE 
    SiparisAyar
SET   
    MasaHesapKesilinceFisYazdir=@MasaHesapKesilinceFisYazdir,
    MobilKullaniciSiparisEklerseYazdir=@MobilKullaniciSiparisEklerseYazdir,
    MobilKullaniciSiparisEklerseSagAltUyari=@MobilKullaniciSiparisEklerseSagAltUyari,
    MobilKullaniciSiparisEklerseSesliUyari=@MobilKullaniciSiparisEklerseSesliUyari
WHERE 
    ID=@ID";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@MasaHesapKesilinceFisYazdir", Veri.MasaHesapKesilinceFisYazdir);
                komut.Parameters.AddWithValue("@MobilKullaniciSiparisEklerseYazdir", Veri.MobilKullaniciSiparisEklerseYazdir);
                komut.Parameters.AddWithValue("@MobilKullaniciSiparisEklerseSagAltUyari", Veri.MobilKullaniciSiparisEklerseSagAltUyari);
                komut.Parameters.AddWithValue("@MobilKullaniciSiparisEklerseSesliUyari", Veri.MobilKullaniciSiparisEklerseSesliUyari);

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
    }
}
