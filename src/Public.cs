/*
 * Holds state and helpers shared across the program: the loaded settings and signed-in user, the
 * database schema upgrade, AES text encryption, money and date formatting, key filtering, an HTTP
 * fetch and receipt printing. DbGuncelleme runs AlanEkle over every table's columns, inserts the
 * first settings rows through SqlParametreli and records the schema version. Printing starts at
 * the two-argument YazicidanSiparisCiktisiAl, which either opens a printer-choice form or calls
 * the four-argument overload directly. That overload builds the text with FisMetni and prints it.
 * The printing code reads Ayar, so Ayar must be loaded first.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;

namespace MusteriYonetimi
{
    public static class Public
    {
        /// <summary>
        /// Read by the printing code for CokluYaziciAktif, Yazici, IsletmeAdi, Telefon and Adres,
        /// so it has to be set before any receipt is printed.
        /// </summary>
        public static DaAyar Ayar;
        /// <summary>
        /// MusteriSiparis reads KullaniciAdi from it on load and when saving a new order, so it
        /// must be set before that form opens.
        /// </summary>
        public static DaKullanici AktifKullanici;
        /// <summary>
        /// Compared in VersiyonGuncellemeKontrol through new Version(Versiyon), so it has to keep a
        /// form Version can parse, such as "1.0".
        /// </summary>
        public static string Versiyon = "1.0";
        public static string PrograAdi = "Müşteri Yönetimi";
        public static int MobilPort = 8080;
        public static bool YeniGuncellemeVarmi = false;
        public static string MobilKullaniciYeniSiparisEkledimiMesaj = "";
        public static bool MobilKullaniciSiparisEklerseSesliUyari = false;

        /// <summary>
        /// Written to Ayar as the last step of DbGuncelleme.
        /// </summary>
        private const int DbVersiyon = 1;
        private static readonly Random Rastgele = new Random();

        public static string AktifDizinGetCurrentDirectory
        {
            get { return Directory.GetCurrentDirectory(); }
        }

        #region VERITABANI

        /// <summary>
        /// Creates every table and column that is missing, on every start, then adds the single
        /// Ayar and SiparisAyar rows when they are absent.
        /// </summary>
        public static void DbGuncelleme()
        {
            // Access SQL column type clauses, each passed unchanged to AlterTable. The number and
            // yes/no types carry DEFAULT 0, so new rows that omit them get 0 rather than null.
            const string Metin = "TEXT(255)", Uzun = "LONGTEXT", EvetHayir = "YESNO DEFAULT 0", Ondalik = "DOUBLE DEFAULT 0", Sayi = "INTEGER DEFAULT 0", Tarih = "DATETIME";

            AlanEkle("Ayar", Sayi, "DbVersiyon", "MasaSayisi");
            AlanEkle("Ayar", Metin, "IsletmeAdi", "Telefon", "CallerIdComPort", "Yazici", "CallerIdCihazi", "CokluYazici1", "CokluYazici2", "Sektor");
            AlanEkle("Ayar", Uzun, "ProgramDurum", "LisansKodu", "LisansBaslamaTarih", "LisansBitisTarih", "LisansKonrolTarih", "MacAdres", "Adres", "YedeklemeKlasor", "Logo", "SmsServer");
            AlanEkle("Ayar", EvetHayir, "YeniSurumOldugundaUyar", "GuncellemeAktif", "GuncellemeleriKontrolEt", "MobilSistemAktif", "CokluYaziciAktif");

            AlanEkle("Kullanici", Metin, "KullaniciAdi", "SonGirisTarihi");
            AlanEkle("Kullanici", Uzun, "Sifre", "Yetki");

            AlanEkle("GRUPTANIM", Metin, "Adi", "Tip");

            AlanEkle("MasaOzellestirme", Metin, "EskiAdi", "YeniAdi", "GrupAdi");

            AlanEkle("Stok", Metin, "Adi", "GrupAdi");
            AlanEkle("Stok", Ondalik, "Fiyat", "Miktar", "ToplamMiktar", "SatilanMiktar");
            AlanEkle("Stok", Sayi, "Sira", "GrupID");
            AlanEkle("Stok", Uzun, "Resim");

            AlanEkle("Musteri", Metin, "AdSoyad", "Telefon");
            AlanEkle("Musteri", Uzun, "Adres1", "Adres2");

            AlanEkle("SiparisTek", Sayi, "MusteriID");
            AlanEkle("SiparisTek", Metin, "AdSoyad", "Telefon", "SecilenAdres", "Durum", "Tarih", "Tip", "Kullanici", "ServisPersonelAd");
            AlanEkle("SiparisTek", Uzun, "Adres", "Adres2", "SiparisNot");
            AlanEkle("SiparisTek", EvetHayir, "SiparisNotunuYaziciyaEkle", "EmanetVarmi", "BorcBakiye");
            AlanEkle("SiparisTek", Ondalik, "ToplamMiktar", "ToplamTutar", "Iskonto");

            AlanEkle("Siparis", Sayi, "SiparisTekID", "StokID");
            AlanEkle("Siparis", Metin, "StokAdi");
            AlanEkle("Siparis", Ondalik, "Fiyat", "Miktar", "ToplamTutar");

            AlanEkle("Rapor", Sayi, "MusteriID");
            AlanEkle("Rapor", Metin, "AdSoyad", "Telefon", "SecilenAdres", "Tip", "Kullanici", "Kullanici2", "OdemeSekli", "ServisPersonelAd");
            AlanEkle("Rapor", Uzun, "Adres", "Adres2", "SiparisNot");
            AlanEkle("Rapor", EvetHayir, "EmanetVarmi", "BorcBakiye");
            AlanEkle("Rapor", Tarih, "Tarih");
            AlanEkle("Rapor", Ondalik, "ToplamMiktar", "ToplamTutar", "Iskonto");

            AlanEkle("RaporSiparis", Sayi, "RaporID", "StokID");
            AlanEkle("RaporSiparis", Metin, "StokAdi");
            AlanEkle("RaporSiparis", Ondalik, "Fiyat", "Miktar", "ToplamTutar");
            AlanEkle("RaporSiparis", Tarih, "Tarih");

            AlanEkle("SiparisAyar", EvetHayir, "MasaHesapKesilinceFisYazdir", "MobilKullaniciSiparisEklerseYazdir", "MobilKullaniciSiparisEklerseSagAltUyari", "MobilKullaniciSiparisEklerseSesliUyari");

            // No Ayar row yet: the first one starts with ProgramDurum "Demo", this machine's MAC
            // address, both encrypted with SifreleEncryptToBase64, and MasaSayisi 5.
            if (new DaAyar().HepsiniGetirDbVersiyon(null).Count == 0)
            {
                SqlParametreli("INSERT INTO Ayar (ProgramDurum,MacAdres,MasaSayisi) VALUES (@ProgramDurum,@MacAdres,@MasaSayisi)",
                    SifreleEncryptToBase64("Demo"), SifreleEncryptToBase64(MacAdres()), 5);
            }
            if (new DaSiparisAyar().HepsiniGetir().Count == 0)
            {
                // Only one flag is named; the other SiparisAyar columns get their DEFAULT 0 from
                // the yes/no type.
                SqlParametreli("INSERT INTO SiparisAyar (MasaHesapKesilinceFisYazdir) VALUES (@MasaHesapKesilinceFisYazdir)", false);
            }
            // Runs after both rows are sure to exist.
            new DaAyar().DbVersiyonGuncelle(DbVersiyon);
        }

        /// <summary>
        /// Makes one AlterTable call per name, all with the same type; AlanEkle("Musteri", Uzun,
        /// "Adres1", "Adres2") makes two.
        /// </summary>
        private static void AlanEkle(string Tablo, string Tip, params string[] Alanlar)
        {
            foreach (string Alan in Alanlar)
            {
                DbAlanOlustur.AlterTable(Tablo, Alan, Tip);
            }
        }

        private static void SqlParametreli(string Sql, params object[] Degerler)
        {
            // The connection is closed in the finally block even when ExecuteNonQuery throws.
            OleDbConnection Baglanti = Yardimci.BaglantiAc(Settings.VeritabaniSistem);
            try
            {
                OleDbCommand komut = new OleDbCommand(Sql, Baglanti);
                // Parameters bind by position, in the order of the VALUES list.
                for (int i = 0; i < Degerler.Length; i++)
                {
                    komut.Parameters.AddWithValue("@P" + i, Degerler[i]);
                }
                komut.ExecuteNonQuery();
                komut.Dispose();
            }
            finally
            {
                Baglanti.Close();
            }
        }

        #endregion

        #region SIFRELEME

        /// <summary>
        /// Each pass phrase gives its own key, so text encrypted by one pair can be decrypted only
        /// by the same pair's SifreCoz method.
        /// </summary>
        public static string SifreleEncryptToBase64(string Metin)
        {
            return Sifrele(Metin, "MusteriYonetimi.Sifre");
        }

        public static string SifreCozDecryptToBase64(string Metin)
        {
            return SifreCoz(Metin, "MusteriYonetimi.Sifre");
        }

        public static string SifreleBRAVAVIO(string Metin)
        {
            return Sifrele(Metin, "MusteriYonetimi.BRAVAVIO");
        }

        public static string SifreCozBRAVAVIO(string Metin)
        {
            return SifreCoz(Metin, "MusteriYonetimi.BRAVAVIO");
        }

        /// <summary>
        /// AES with a key and IV derived from the pass phrase, so the same text always gives the
        /// same Base64 result (the login looks a password up by its encrypted form).
        /// </summary>
        private static string Sifrele(string Metin, string Anahtar)
        {
            using (Aes aes = AesOlustur(Anahtar))
            {
                // A null input is encrypted as empty text.
                byte[] veri = Encoding.UTF8.GetBytes(Metin ?? "");
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(veri, 0, veri.Length));
            }
        }

        private static string SifreCoz(string Metin, string Anahtar)
        {
            if (string.IsNullOrEmpty(Metin))
            {
                return "";
            }
            using (Aes aes = AesOlustur(Anahtar))
            {
                // The input must be Base64 produced by Sifrele with the same pass phrase;
                // otherwise the Base64 conversion or the padding check throws.
                byte[] veri = Convert.FromBase64String(Metin);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(veri, 0, veri.Length));
            }
        }

        /// <summary>
        /// The key is the SHA-256 hash of the UTF-8 pass phrase, 32 bytes for AES-256. The IV is
        /// its MD5 hash, 16 bytes, one AES block. Mode and padding stay at the Aes defaults, CBC
        /// and PKCS7.
        /// </summary>
        private static Aes AesOlustur(string Anahtar)
        {
            Aes aes = Aes.Create();
            byte[] ozet = Encoding.UTF8.GetBytes(Anahtar);
            aes.Key = SHA256.Create().ComputeHash(ozet);
            aes.IV = MD5.Create().ComputeHash(ozet);
            return aes;
        }

        #endregion

        #region YARDIMCI

        /// <summary>
        /// At most two decimals and no trailing zeros: 100 gives "100", 10.5 gives "10,5" in Turkish.
        /// </summary>
        public static string ParaFormatla(double Tutar)
        {
            // Math.Round rounds halves to even by default, so 0.125 becomes 0.12 and prints as
            // "0,12" under a Turkish culture.
            return Math.Round(Tutar, 2).ToString("0.##");
        }

        public static string TarihSaatGetirFormatla(DateTime? Tarih)
        {
            // Null means now; the text uses the current culture's default date and time format.
            return (Tarih ?? DateTime.Now).ToString();
        }

        /// <summary>
        /// The response body, or "" when the server can't be reached.
        /// </summary>
        public static string HttpGet(string Url)
        {
            try
            {
                HttpWebRequest istek = (HttpWebRequest)WebRequest.Create(Url);
                // 10000 ms. A timeout, a failed connection or an HTTP error status all end in the
                // catch block and give "".
                istek.Timeout = 10000;
                using (WebResponse cevap = istek.GetResponse())
                using (StreamReader okuyucu = new StreamReader(cevap.GetResponseStream(), Encoding.UTF8))
                {
                    return okuyucu.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string MacAdres()
        {
            // Returns the first interface with a non-empty hardware address, in the order
            // GetAllNetworkInterfaces returns them, as 12 hex digits with no separators; it
            // returns "" when there is none.
            foreach (NetworkInterface ag in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ag.GetPhysicalAddress().GetAddressBytes().Length > 0)
                {
                    return ag.GetPhysicalAddress().ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// True when the vendor's version page names a newer version than this one.
        /// </summary>
        public static bool VersiyonGuncellemeKontrol()
        {
            Version yeni;
            // The trimmed body must parse as a Version. For example "1.1" beats "1.0" and returns
            // true, "1.0" returns false, and an empty or unreadable reply returns false.
            if (Version.TryParse(HttpGet("http://www.vendor.example/Versiyon.aspx?Program=MusteriYonetimi").Trim(), out yeni))
            {
                return yeni > new Version(Versiyon);
            }
            return false;
        }

        public static int RastgeleSayiOlustur(int Min, int Max)
        {
            // Min is included and Max is excluded: (1, 7) gives 1 to 6.
            return Rastgele.Next(Min, Max);
        }

        /// <summary>
        /// True (the key is refused) for anything but digits, control keys and the decimal separator.
        /// </summary>
        public static bool TextboxKeypress(KeyPressEventArgs e)
        {
            // The separator comes from the current culture, "," under Turkish, so "." is refused
            // there; this matches how double.TryParse reads the discount.
            string ayirac = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || e.KeyChar.ToString() == ayirac);
        }

        #endregion

        #region YAZICI

        /// <summary>
        /// Prints to the settings' printer, or with several printers lets the staff pick them.
        /// </summary>
        public static void YazicidanSiparisCiktisiAl(List<DaStok> SiparisList, DaSiparisTek SiparisTek)
        {
            if (Ayar.CokluYaziciAktif)
            {
                // ShowDialog blocks until the printer-choice form closes; the form then gets the
                // order and lines to print.
                FisYazdirYaziciSec form = new FisYazdirYaziciSec();
                form.SiparisList = SiparisList;
                form.SiparisTek = SiparisTek;
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                YazicidanSiparisCiktisiAl(SiparisList, SiparisTek, null, null);
            }
        }

        /// <summary>
        /// Prints to Yazici1 or Yazici2 where given, else to the settings' printer; an empty name
        /// means the default printer.
        /// </summary>
        public static void YazicidanSiparisCiktisiAl(List<DaStok> SiparisList, DaSiparisTek SiparisTek, string Yazici1, string Yazici2)
        {
            // Yazici1 wins when set, then Yazici2, then the settings' printer: (null, "X") prints
            // to X.
            string Yazici = !string.IsNullOrEmpty(Yazici1) ? Yazici1 : !string.IsNullOrEmpty(Yazici2) ? Yazici2 : Ayar.Yazici;
            string Fis = FisMetni(SiparisList, SiparisTek);
            PrintDocument pd = new PrintDocument();
            if (!string.IsNullOrEmpty(Yazici))
            {
                pd.PrinterSettings.PrinterName = Yazici;
            }
            // The whole receipt is drawn on one page, in Arial 8, wrapped to a 270-unit-wide box
            // starting at (5, 5).
            pd.PrintPage += (sender, ev) =>
            {
                ev.Graphics.DrawString(Fis, new Font("Arial", 8), new SolidBrush(Color.Black), new RectangleF(5, 5, 270, 2000));
            };
            pd.Print();
        }

        /// <summary>
        /// The header comes from Ayar and the current time, followed by the customer and chosen
        /// address and then one row per line. The total is recomputed from the lines: 2 x 12.5 and
        /// 1 x 10 with Iskonto 5 print "İskonto: 5 TL" and "Toplam: 30 TL".
        /// </summary>
        private static string FisMetni(List<DaStok> SiparisList, DaSiparisTek SiparisTek)
        {
            StringBuilder fis = new StringBuilder();
            fis.AppendLine(Ayar.IsletmeAdi);
            fis.AppendLine(Ayar.Telefon);
            fis.AppendLine(Ayar.Adres);
            fis.AppendLine(TarihSaatGetirFormatla(null));
            fis.AppendLine("-------------------------");
            fis.AppendLine(SiparisTek.AdSoyad + " " + SiparisTek.Telefon);
            // Follows the "Adres1"/"Adres2" text that MusteriSiparis stores; any other value
            // prints the first address.
            fis.AppendLine(SiparisTek.SecilenAdres == "Adres2" ? SiparisTek.Adres2 : SiparisTek.Adres);
            fis.AppendLine("-------------------------");
            double toplam = 0;
            foreach (DaStok stok in SiparisList)
            {
                fis.AppendLine(stok.Adi + "  " + stok.Miktar + " x " + ParaFormatla(stok.Fiyat) + " = " + ParaFormatla(stok.Fiyat * stok.Miktar) + " TL");
                toplam += stok.Fiyat * stok.Miktar;
            }
            fis.AppendLine("-------------------------");
            // The discount row appears only for a positive discount, but the total always
            // subtracts Iskonto.
            if (SiparisTek.Iskonto > 0)
            {
                fis.AppendLine("İskonto: " + ParaFormatla(SiparisTek.Iskonto) + " TL");
            }
            fis.AppendLine("Toplam: " + ParaFormatla(toplam - SiparisTek.Iskonto) + " TL");
            // The note is printed only when the order's flag asks for it.
            if (SiparisTek.SiparisNotunuYaziciyaEkle)
            {
                fis.AppendLine("Not: " + SiparisTek.SiparisNot);
            }
            return fis.ToString();
        }

        #endregion
    }
}
