/*
 * Drives the customer order window, MusteriSiparis, in Ekle mode as it is opened for an incoming
 * call and in Duzenle mode as the main window opens it. Ac builds and loads the window, UrunSec
 * picks a product tile and raises its click, and Kaydet saves, so a test runs open, select, save
 * in that order. The tests check the written DaSiparisTek and DaSiparis rows and the customer that
 * is found or created from the number in GelenVeri.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;
using Xunit;

namespace MusteriYonetimi.Tests
{
    public class MusteriSiparisTests
    {
        /// <summary>
        /// Ekle opens as from TelefonCagri, and any other mode opens as from AnaForm. GelenVeri
        /// carries the incoming call text, SiparisTekID names the order to edit, and Load runs
        /// before the window is returned.
        /// </summary>
        static MusteriSiparis Ac(string islem, string gelenVeri = null, string siparisTekID = null)
        {
            MusteriSiparis f = new MusteriSiparis { NeredenGeliyor = islem == "Ekle" ? "TelefonCagri" : "AnaForm", Islem = islem, GelenVeri = gelenVeri, SiparisTekID = siparisTekID };
            TestDb.Cagir(f, "MusteriSiparis_Load", null, EventArgs.Empty);
            return f;
        }

        // Clicks the product tile of the given name, as the user does.
        static void UrunSec(MusteriSiparis f, string adi)
        {
            ListView liste = TestDb.Alan<ListView>(f, "listViewStoklar");
            IntPtr handle = liste.Handle; // Mono keeps no selection in a list without a handle
            foreach (ListViewItem l in liste.Items)
            {
                // A tile matches only when its text starts with the name followed by a newline, so
                // Çay does not also select a product whose name merely begins with Çay.
                l.Selected = l.Text.StartsWith(adi + "\n");
            }
            TestDb.Cagir(f, "listViewStoklar_Click", null, EventArgs.Empty);
        }

        static void Kaydet(MusteriSiparis f)
        {
            TestDb.Cagir(f, "buttonKaydet_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void BilinenNumarayaSiparisKaydedilirVeDuzenlenir()
        {
            TestDb.Yeni();
            new DaStok().Ekle(new DaStok { Adi = "Çay", Fiyat = 5 });
            new DaStok().Ekle(new DaStok { Adi = "Kahve", Fiyat = 12 });
            new DaMusteri().Ekle(new DaMusteri { AdSoyad = "Ali Veli", Telefon = "05551112233", Adres1 = "Çarşı Sk. 1", Adres2 = "" });
            DaMusteri musteri = new DaMusteri().HepsiniGetir()[0];

            // The number after NMBR matches the stored customer, so Load fills in the name and
            // address.
            MusteriSiparis f = Ac("Ekle", "    RING DATE = 0830 TIME = 1524 NMBR = 05551112233");
            Assert.Equal("Ali Veli", TestDb.Alan<TextBox>(f, "textBoxAdSoyad").Text);
            Assert.Equal("Çarşı Sk. 1", TestDb.Alan<TextBox>(f, "textBoxAdres1").Text);
            UrunSec(f, "Çay");
            // Two clicks on Çay give quantity 2 and a total of 2 × 5 = 10.
            UrunSec(f, "Çay");
            Kaydet(f);

            DaSiparisTek siparis = Assert.Single(new DaSiparisTek().HepsiniGetir(Tip: "Telefon"));
            // The order is linked to the existing customer and starts with the status Yeni
            // Sipariş.
            Assert.Equal(musteri.ID, siparis.MusteriID);
            Assert.Equal("Yeni Sipariş", siparis.Durum);
            Assert.Equal(10, siparis.ToplamTutar);
            Assert.Equal(2, Assert.Single(new DaSiparis().HepsiniGetir(TekSiparisID: siparis.ID)).Miktar);

            // Editing: the title names the order, the stored lines are replaced by the screen's,
            // and the discount is taken off the stored total.
            f = Ac("Duzenle", siparisTekID: siparis.ID.ToString());
            // The title joins the name, the phone and the order ID with slashes.
            Assert.Equal("Ali Veli/05551112233/" + siparis.ID, f.Text);
            UrunSec(f, "Kahve");
            TestDb.Alan<TextBox>(f, "textBoxIskonto").Text = "2";
            Kaydet(f);

            siparis = Assert.Single(new DaSiparisTek().HepsiniGetir(Tip: "Telefon"));
            // The stored 10 plus one Kahve at 12 gives 22, and the discount of 2 leaves 20.
            Assert.Equal(20, siparis.ToplamTutar);
            Assert.Equal(2, siparis.Iskonto);
            // The lines are sorted ordinally so the check does not depend on the order they are
            // read back in; Ç (U+00C7) sorts after K.
            Assert.Equal(new[] { "Kahve:1", "Çay:2" }, new DaSiparis().HepsiniGetir(TekSiparisID: siparis.ID).Select(s => s.StokAdi + ":" + s.Miktar).OrderBy(s => s, StringComparer.Ordinal));
        }

        [Fact]
        public void BilinmeyenNumaraMusteriOlur()
        {
            TestDb.Yeni();
            new DaStok().Ekle(new DaStok { Adi = "Çay", Fiyat = 5 });
            // The number is unknown, so the name stays empty and saving creates a customer with
            // that phone.
            MusteriSiparis f = Ac("Ekle", "NMBR = 05329998877");
            Assert.Equal("", TestDb.Alan<TextBox>(f, "textBoxAdSoyad").Text);
            TestDb.Alan<TextBox>(f, "textBoxAdSoyad").Text = "Ayşe Kaya";
            TestDb.Alan<TextBox>(f, "textBoxAdres1").Text = "Lale Sk. 3";
            UrunSec(f, "Çay");
            Kaydet(f);

            DaMusteri musteri = Assert.Single(new DaMusteri().HepsiniGetir(Telefon: "05329998877"));
            Assert.Equal("Ayşe Kaya", musteri.AdSoyad);
            Assert.Equal("Lale Sk. 3", musteri.Adres1);
            DaSiparisTek siparis = Assert.Single(new DaSiparisTek().HepsiniGetir(Telefon: "05329998877"));
            Assert.Equal(musteri.ID, siparis.MusteriID);
            Assert.Equal("Telefon", siparis.Tip);
            // One Çay at 5.
            Assert.Equal(5, siparis.ToplamTutar);

            // "Elle Sipariş Ekle" passes the business phone, empty in a new database: it takes no customer.
            f = Ac("Ekle", "NMBR = " + Public.Ayar.Telefon);
            Assert.Equal("", TestDb.Alan<TextBox>(f, "textBoxAdSoyad").Text);
            TestDb.Alan<TextBox>(f, "textBoxAdSoyad").Text = "Ali Veli";
            TestDb.Alan<TextBox>(f, "textBoxTelefon").Text = "05551112233";
            UrunSec(f, "Çay");
            Kaydet(f);
            // A customer is created from the typed number, and the order is linked to it.
            Assert.Equal(Assert.Single(new DaMusteri().HepsiniGetir(Telefon: "05551112233")).ID, Assert.Single(new DaSiparisTek().HepsiniGetir(Telefon: "05551112233")).MusteriID);
        }
    }
}
