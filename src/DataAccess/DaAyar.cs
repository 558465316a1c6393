/*
 * Reads and writes the settings rows of the Ayar table in the system database over OleDb, and the
 * class also serves as the row object, with one property per column. Each method gets its own
 * connection from Yardimci.BaglantiAc, runs one statement and closes the connection in finally, so
 * calls share no connection. HepsiniGetir maps every listed column of each row into a new DaAyar.
 * HepsiniGetirDbVersiyon reads only ID and DbVersiyon, and DbVersiyonGuncelle writes the version
 * of the row with ID 1. Guncelle writes the remaining columns back and then replaces Public.Ayar
 * with the saved object.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MusteriYonetimi.DataAccess
{
    /// <summary>
    /// Each instance holds one Ayar row. The property names match the column names used in the
    /// reader mapping of HepsiniGetir and in the UPDATE of Guncelle, so renaming a column means
    /// changing the property, the mapping line and the SQL together.
    /// </summary>
    public class DaAyar
    {
        public int ID { get; set; }
        /// <summary>
        /// DbVersiyon is read by both reader methods but written only by DbVersiyonGuncelle;
        /// Guncelle leaves this column as it is.
        /// </summary>
        public int DbVersiyon { get; set; }

        public string IsletmeAdi { get; set; }
        public string ProgramDurum { get; set; }
        public string LisansKodu { get; set; }
        public bool YeniSurumOldugundaUyar { get; set; }
        public bool GuncellemeAktif { get; set; }
        public string LisansBaslamaTarih { get; set; }
        public string LisansBitisTarih { get; set; }
        public string LisansKonrolTarih { get; set; }
        public string MacAdres { get; set; }
        public string Telefon { get; set; }
        public string Adres { get; set; }
        public string CallerIdComPort { get; set; }
        public bool GuncellemeleriKontrolEt { get; set; }
        public string Yazici { get; set; }
        public int MasaSayisi { get; set; }
        /// <summary>
        /// This false default, like the one on CokluYaziciAktif, applies only to instances built in
        /// code; HepsiniGetir overwrites it with the stored value.
        /// </summary>
        public bool MobilSistemAktif { get; set; } = false;
        public string YedeklemeKlasor { get; set; }
        public string CallerIdCihazi { get; set; }
        public string Logo { get; set; }
        public string SmsServer { get; set; }
        public bool CokluYaziciAktif { get; set; } = false;
        public string CokluYazici1 { get; set; }
        public string CokluYazici2 { get; set; }
        public string Sektor { get; set; }


        /// <summary>
        /// Returns one item per Ayar row with only ID and DbVersiyon set. Every other string
        /// property stays null and every other bool stays false, so these items must not be passed
        /// to Guncelle, which would write those defaults over the row.
        /// </summary>
        public List<DaAyar> HepsiniGetirDbVersiyon(int? ID)
        {
            // The connection must already be open when BaglantiAc returns it, because the command
            // executes on it without an Open call.
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);

            string Sorgu = "Select DbVersiyon,ID From Ayar";

            List<DaAyar> liste = new List<DaAyar>();

            try
            {
                OleDbCommand komut = new OleDbCommand(Sorgu, Baglanti);

                OleDbDataReader oku;
                // The using block disposes the reader even if a conversion throws partway through
                // the loop; the explicit Close after it runs only on success.
                using (oku = komut.ExecuteReader())
                {
                    while (oku.Read())
                    {
                        DaAyar item = new DaAyar();
                        // Every value passes through Settings.ToEmpty before conversion. If the
                        // result cannot be read as an integer, Convert.ToInt32 throws, and that
                        // exception leaves through the catch below.
                        item.ID = Convert.ToInt32(Settings.ToEmpty(oku["ID"]));
                        item.DbVersiyon = Convert.ToInt32(Settings.ToEmpty(oku["DbVersiyon"]));
                        liste.Add(item);
                    }
                }
                oku.Close();
                Baglanti.Close();
                return liste;
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace; the
                // finally still runs before it reaches the caller.
                throw;
            }
            finally
            {
                // This runs on both the success and the failure path. On success the connection is
                // already closed, and OleDbConnection.Close may be called again without raising an
                // error.
                Baglanti.Close();
            }
        }


        /// <summary>
        /// Select * returns every row of Ayar. Each row must have every column named below, because
        /// the reader's string indexer throws IndexOutOfRangeException for a name it does not know.
        /// </summary>
        public List<DaAyar> HepsiniGetir(int? ID = null)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            string Sorgu = "Select * From Ayar";
            List<DaAyar> liste = new List<DaAyar>();

            try
            {

                OleDbCommand komut = new OleDbCommand(Sorgu, Baglanti);

                OleDbDataReader oku;
                using (oku = komut.ExecuteReader())
                {

                    while (oku.Read())
                    {
                        DaAyar item = new DaAyar();
                        item.ID = Convert.ToInt32(Settings.ToEmpty(oku["ID"]));
                        item.DbVersiyon = Convert.ToInt32(Settings.ToEmpty(oku["DbVersiyon"]));
                        item.IsletmeAdi = Convert.ToString(Settings.ToEmpty(oku["IsletmeAdi"]));
                        item.ProgramDurum = Convert.ToString(Settings.ToEmpty(oku["ProgramDurum"]));
                        item.LisansKodu = Convert.ToString(Settings.ToEmpty(oku["LisansKodu"]));
                        // Convert.ToBoolean passes a stored bool through unchanged. Strings are
                        // accepted only as "True" or "False", ignoring case, and any other text
                        // throws FormatException; the same holds for the other bool columns.
                        item.YeniSurumOldugundaUyar = Convert.ToBoolean(Settings.ToEmpty(oku["YeniSurumOldugundaUyar"]));
                        item.GuncellemeAktif = Convert.ToBoolean(Settings.ToEmpty(oku["GuncellemeAktif"]));
                        item.LisansBaslamaTarih = Convert.ToString(Settings.ToEmpty(oku["LisansBaslamaTarih"]));
                        item.LisansBitisTarih = Convert.ToString(Settings.ToEmpty(oku["LisansBitisTarih"]));
                        item.LisansKonrolTarih = Convert.ToString(Settings.ToEmpty(oku["LisansKonrolTarih"]));
                        item.MacAdres = Convert.ToString(Settings.ToEmpty(oku["MacAdres"]));
                        item.Telefon = Convert.ToString(Settings.ToEmpty(oku["Telefon"]));
                        item.Adres = Convert.ToString(Settings.ToEmpty(oku["Adres"]));
                        item.CallerIdComPort = Convert.ToString(Settings.ToEmpty(oku["CallerIdComPort"]));
                        item.GuncellemeleriKontrolEt = Convert.ToBoolean(Settings.ToEmpty(oku["GuncellemeleriKontrolEt"]));
                        item.Yazici = Convert.ToString(Settings.ToEmpty(oku["Yazici"]));
                        item.MasaSayisi = Convert.ToInt32(Settings.ToEmpty(oku["MasaSayisi"]));
                        item.MobilSistemAktif = Convert.ToBoolean(Settings.ToEmpty(oku["MobilSistemAktif"]));
                        item.YedeklemeKlasor = Convert.ToString(Settings.ToEmpty(oku["YedeklemeKlasor"]));
                        item.CallerIdCihazi = Convert.ToString(Settings.ToEmpty(oku["CallerIdCihazi"]));
                        item.Logo = Convert.ToString(Settings.ToEmpty(oku["Logo"]));
                        item.SmsServer = Convert.ToString(Settings.ToEmpty(oku["SmsServer"]));
                        item.CokluYaziciAktif = Convert.ToBoolean(Settings.ToEmpty(oku["CokluYaziciAktif"]));
                        item.CokluYazici1 = Convert.ToString(Settings.ToEmpty(oku["CokluYazici1"]));
                        item.CokluYazici2 = Convert.ToString(Settings.ToEmpty(oku["CokluYazici2"]));
                        item.Sektor = Convert.ToString(Settings.ToEmpty(oku["Sektor"]));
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
        /// Always targets the row with ID 1, whatever rows HepsiniGetir returns. If no such row
        /// exists, ExecuteNonQuery returns 0 and no error is raised; that count is not checked.
        /// </summary>
        public void DbVersiyonGuncelle(int Versiyon)
        {

            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);

            try
            {
                string SqlEkle = @"
UPDATE 
    Ayar
SET   
    DbVersiyon=@DbVersiyon
WHERE 
    ID=1";

                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);
                // The only parameter, so its name does not matter. OleDb binds parameters of a
                // text command by position, not by name.
                komut.Parameters.AddWithValue("@DbVersiyon", Versiyon);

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
        /// Writes every column except ID and DbVersiyon to the row whose ID equals Veri.ID. Veri
        /// should therefore come fully filled, for example from HepsiniGetir, or the columns left
        /// unset are overwritten.
        /// </summary>
        public void Guncelle(DaAyar Veri)
        {
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);

            try
            {
                string SqlEkle = @"
UPDATE 
    Ayar
SET   
    IsletmeAdi=@IsletmeAdi,
    ProgramDurum=@ProgramDurum,
    LisansKodu=@LisansKodu,
    YeniSurumOldugundaUyar=@YeniSurumOldugundaUyar,
    GuncellemeAktif=@GuncellemeAktif,
    LisansBaslamaTarih=@LisansBaslamaTarih,
    LisansBitisTarih=@LisansBitisTarih,
    LisansKonrolTarih=@LisansKonrolTarih,
    MacAdres=@MacAdres, 
    Telefon=@Telefon,
    Adres=@Adres,
    CallerIdComPort=@CallerIdComPort,   
    GuncellemeleriKontrolEt=@GuncellemeleriKontrolEt,   
    Yazici=@Yazici,
    MasaSayisi=@MasaSayisi,
    MobilSistemAktif=@MobilSistemAktif,
    YedeklemeKlasor=@YedeklemeKlasor,
    CallerIdCihazi=@CallerIdCihazi,
    Logo=@Logo,
    SmsServer=@SmsServer,
    CokluYaziciAktif=@CokluYaziciAktif,
    CokluYazici1=@CokluYazici1,
    CokluYazici2=@CokluYazici2,
    Sektor=@Sektor
WHERE 
    ID=@ID";

                // OleDb binds these parameters in the order they are added, not by their names.
                // The AddWithValue calls below must therefore follow the placeholder order in
                // SqlEkle exactly, and a new column needs its parameter inserted at the matching
                // position.
                OleDbCommand komut = new OleDbCommand(SqlEkle, Baglanti);

                komut.Parameters.AddWithValue("@IsletmeAdi", Veri.IsletmeAdi);
                komut.Parameters.AddWithValue("@ProgramDurum", Veri.ProgramDurum);
                komut.Parameters.AddWithValue("@LisansKodu", Veri.LisansKodu);
                komut.Parameters.AddWithValue("@YeniSurumOldugundaUyar", Veri.YeniSurumOldugundaUyar);
                komut.Parameters.AddWithValue("@GuncellemeAktif", Veri.GuncellemeAktif);
                komut.Parameters.AddWithValue("@LisansBaslamaTarih", Veri.LisansBaslamaTarih);
                komut.Parameters.AddWithValue("@LisansBitisTarih", Veri.LisansBitisTarih);
                komut.Parameters.AddWithValue("@LisansKonrolTarih", Veri.LisansKonrolTarih);
                komut.Parameters.AddWithValue("@MacAdres", Veri.MacAdres);
                komut.Parameters.AddWithValue("@Telefon", Veri.Telefon);
                komut.Parameters.AddWithValue("@Adres", Veri.Adres);
                komut.Parameters.AddWithValue("@CallerIdComPort", Veri.CallerIdComPort);
                komut.Parameters.AddWithValue("@GuncellemeleriKontrolEt", Veri.GuncellemeleriKontrolEt);
                komut.Parameters.AddWithValue("@Yazici", Veri.Yazici);
                komut.Parameters.AddWithValue("@MasaSayisi", Veri.MasaSayisi);
                komut.Parameters.AddWithValue("@MobilSistemAktif", Veri.MobilSistemAktif);
                komut.Parameters.AddWithValue("@YedeklemeKlasor", Veri.YedeklemeKlasor);
                komut.Parameters.AddWithValue("@CallerIdCihazi", Veri.CallerIdCihazi);
                komut.Parameters.AddWithValue("@Logo", Veri.Logo);
                komut.Parameters.AddWithValue("@SmsServer", Veri.SmsServer);
                komut.Parameters.AddWithValue("@CokluYaziciAktif", Veri.CokluYaziciAktif);
                komut.Parameters.AddWithValue("@CokluYazici1", Veri.CokluYazici1);
                komut.Parameters.AddWithValue("@CokluYazici2", Veri.CokluYazici2);
                komut.Parameters.AddWithValue("@Sektor", Veri.Sektor);

                // Added last because the ID placeholder is the last one in the statement, in its
                // WHERE clause.
                komut.Parameters.AddWithValue("@ID", Veri.ID);

                komut.ExecuteNonQuery();
                komut.Dispose();
                Baglanti.Close();

                // Public.Ayar is replaced only after ExecuteNonQuery returns, so a failed update
                // leaves the shared settings unchanged. It is assigned even when no row had that
                // ID, and it is the caller's own object, so later changes to Veri are visible
                // through Public.Ayar.
                Public.Ayar = Veri;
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
