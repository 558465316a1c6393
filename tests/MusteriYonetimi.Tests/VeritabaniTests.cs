/*
 * Runs the data classes and the DbAlanOlustur schema helpers on a fresh database from TestDb.Yeni.
 * It checks that tables and columns are created only once whatever the name's case, that rerunning
 * Public.DbGuncelleme keeps the rows, and that SqlCalistir leaves no file descriptor on the
 * database, found through Linux's /proc/self/fd. It also checks the filters and ordering of
 * DaGrupTanim, DaStok and DaKullanici, and that the login window activates the user.
 */
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using MusteriYonetimi.DataAccess;
using Xunit;

namespace MusteriYonetimi.Tests
{
    /// <summary>The given data classes on the database the program builds at start.</summary>
    public class VeritabaniTests
    {
        [Fact]
        public void DbAlanOlustur_TabloVeAlaniBirKezOlusturur()
        {
            // The database path is kept for the open-descriptor check at the end.
            string db = TestDb.Yeni();

            DbAlanOlustur.CreateTableIfMissing("Deneme");
            // The upper-case name finds the existing table, so no second table is made;
            // TableExists also matches case-insensitively below.
            DbAlanOlustur.CreateTableIfMissing("DENEME");
            DbAlanOlustur.AlterTable("Deneme", "Adi", "TEXT(255)");
            // A second AlterTable with the same column adds nothing, as the column list shows.
            DbAlanOlustur.AlterTable("Deneme", "Adi", "TEXT(255)");
            DbAlanOlustur.AlterTable("Deneme", "Aktif", "YESNO DEFAULT 0");

            // Columns come back in creation order, with ID first, made by CreateTableIfMissing.
            Assert.Equal(new[] { "ID", "Adi", "Aktif" }, DbAlanOlustur.GetListField("Deneme").Select(a => a.Field));
            Assert.True(DbAlanOlustur.TableExists("deneme"));
            Assert.False(DbAlanOlustur.TableExists("Yok"));

            // A second start's schema update changes nothing and keeps the rows.
            Public.DbGuncelleme();
            Assert.Single(new DaAyar().HepsiniGetir());
            Assert.Single(new DaKullanici().HepsiniGetir(null, null, null));

            // A query through SqlCalistir leaves no handle on the database open.
            Assert.Equal(1, new SQLCalistir().SqlCalistir("SELECT COUNT(*) FROM Ayar"));
            // Each entry in /proc/self/fd is a symbolic link to whatever the process has open;
            // Hedef resolves it, and the database path must not be among them.
            Assert.DoesNotContain(db, Directory.GetFiles("/proc/self/fd").Select(Hedef));
        }

        [DllImport("libc")]
        static extern int readlink(string yol, byte[] hedef, int boyut);

        static string Hedef(string baglanti)
        {
            byte[] hedef = new byte[4096];
            int boyut = readlink(baglanti, hedef, hedef.Length);
            // A descriptor that closes between listing and reading gives -1 and becomes an empty
            // string; a target longer than 4096 bytes would be cut short.
            return boyut < 0 ? "" : Encoding.UTF8.GetString(hedef, 0, boyut);
        }

        [Fact]
        public void DaGrupTanim_EkleVeTipeGoreGetir()
        {
            TestDb.Yeni();
            new DaGrupTanim().Ekle(new DaGrupTanim { Adi = "Tatlılar", Tip = "Stok" });
            new DaGrupTanim().Ekle(new DaGrupTanim { Adi = "Bahçe", Tip = "Masa" });
            new DaGrupTanim().Ekle(new DaGrupTanim { Adi = "Balkon", Tip = "Masa" });

            var masa = new DaGrupTanim().HepsiniGetir(null, "Masa");
            // The Masa filter leaves out the Stok group and keeps Bahçe and Balkon.
            Assert.Equal(new[] { "Bahçe", "Balkon" }, masa.Select(g => g.Adi));
            Assert.All(masa, g => Assert.Equal("Masa", g.Tip));

            var hepsi = new DaGrupTanim().HepsiniGetir(null, null);
            Assert.Equal(3, hepsi.Select(g => g.ID).Distinct().Count());
            // The first argument filters by ID, here the Stok group's.
            var tatli = new DaGrupTanim().HepsiniGetir(hepsi.Single(g => g.Tip == "Stok").ID, null);
            Assert.Equal("Tatlılar", tatli.Single().Adi);
        }

        [Fact]
        public void DaStok_AdiParcasiGrupVeSira()
        {
            TestDb.Yeni();
            DaStok stok = new DaStok();
            stok.Ekle(new DaStok { Adi = "Kalem", Fiyat = 2.5, Sira = 3, GrupAdi = "Kırtasiye" });
            stok.Ekle(new DaStok { Adi = "Silgi", Fiyat = 1, Sira = 1, GrupAdi = "Kırtasiye" });
            stok.Ekle(new DaStok { Adi = "Kalemlik", Fiyat = 10.75, Sira = 2, GrupAdi = "Ofis" });

            // Rows are ordered by Sira, 1, 2, 3, not by insertion or by name.
            Assert.Equal(new[] { "Silgi", "Kalemlik", "Kalem" }, stok.HepsiniGetir().Select(s => s.Adi));
            // The part kal matches Kalem and Kalemlik regardless of case, and they keep their Sira
            // order.
            Assert.Equal(new[] { "Kalemlik", "Kalem" }, stok.HepsiniGetir(Adi: "kal").Select(s => s.Adi));
            Assert.Equal(new[] { 10.75, 2.5 }, stok.HepsiniGetir(Adi: "kal").Select(s => s.Fiyat));

            // GrupAdi and Adi together: both bind by position, in the order they appear.
            Assert.Equal("Kalem", stok.HepsiniGetir(Adi: "kal", GrupAdi: "Kırtasiye").Single().Adi);
            // Silgi exists but is in Kırtasiye, so pairing it with Ofis matches nothing.
            Assert.Empty(stok.HepsiniGetir(Adi: "Silgi", GrupAdi: "Ofis"));
        }

        [Fact]
        public void DaKullanici_GirisSifreninSifrelisiyleBulunur()
        {
            TestDb.Yeni();
            DaKullanici k = new DaKullanici();

            // A user is found only when both the name and the encrypted password match; the Yetki
            // of 0 is the one TestDb.Yeni gave.
            var bulunan = k.HepsiniGetir(null, "BRAVAVIO", Public.SifreleEncryptToBase64("BRAVAVIO"));
            Assert.Equal("0", bulunan.Single().Yetki);
            Assert.Empty(k.HepsiniGetir(null, "BRAVAVIO", Public.SifreleEncryptToBase64("YANLIS")));
            Assert.Empty(k.HepsiniGetir(null, "BASKASI", Public.SifreleEncryptToBase64("BRAVAVIO")));
        }

        [Fact]
        public void GirisYap_KullaniciyiEtkinlestirirVeDemoKalir()
        {
            TestDb.Yeni();
            // The active user is cleared so that the check below shows the login set it.
            Public.AktifKullanici = null;
            Giris giris = new Giris();
            TestDb.Alan<System.Windows.Forms.TextBox>(giris, "textBoxKullaniciAdi").Text = "BRAVAVIO";
            TestDb.Alan<System.Windows.Forms.TextBox>(giris, "textBoxSifre").Text = "BRAVAVIO";

            TestDb.Cagir(giris, "button1GirisYap_Click", null, System.EventArgs.Empty);

            Assert.Equal("BRAVAVIO", Public.AktifKullanici.KullaniciAdi);
            // The login replaces the Yok that TestDb.Yeni stored as the last login date.
            Assert.NotEqual("Yok", new DaKullanici().HepsiniGetir(null, "BRAVAVIO", null).Single().SonGirisTarihi);
            Assert.Equal("Demo", Public.SifreCozDecryptToBase64(new DaAyar().HepsiniGetir(1)[0].ProgramDurum));
            // After login the settings row holds a backup folder.
            Assert.False(string.IsNullOrEmpty(new DaAyar().HepsiniGetir(1)[0].YedeklemeKlasor));
            // The login opens the main window; the test expects exactly one and hides it.
            System.Windows.Forms.Application.OpenForms.OfType<AnaForm>().Single().Hide();
        }
    }
}
