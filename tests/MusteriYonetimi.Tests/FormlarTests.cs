/*
 * Drives the customer, stock and order-settings windows on a fresh database and checks the stored
 * rows through the data classes. TestDb.Cagir calls each window's private Load and button
 * handlers, and TestDb.Alan reaches its private controls. Each test first rebuilds the database
 * and the shared static Public state with TestDb.Yeni, then fills controls and calls the handlers
 * in the order a user would use them.
 */
using System;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;
using Xunit;

namespace MusteriYonetimi.Tests
{
    public class FormlarTests
    {
        [Fact]
        public void MusteriEklenirVeDuzenlenir()
        {
            // Every test starts on a new database, so Assert.Single below counts only the rows
            // this test wrote.
            TestDb.Yeni();
            Musteri ekle = new Musteri { Islem = "Ekle" };
            TestDb.Alan<TextBox>(ekle, "textBoxAdSoyad").Text = "Ali Veli";
            TestDb.Alan<TextBox>(ekle, "textBoxTelefon").Text = "05321112233";
            TestDb.Alan<TextBox>(ekle, "textBoxAdres1").Text = "Çarşı Sk. 1";
            // The sender is null and the arguments are empty, as the handler reads only the text
            // boxes filled above.
            TestDb.Cagir(ekle, "buttonKaydet_Click", null, EventArgs.Empty);
            // Assert.Single proves exactly one customer was written and hands it back, so its ID
            // can open the editing window.
            DaMusteri kayit = Assert.Single(new DaMusteri().HepsiniGetir());

            Musteri duzenle = new Musteri { Islem = "Duzenle" };
            // The record ID goes into labelID before Musteri_Load runs, so Load can fill the boxes
            // from that row, as the address check shows.
            duzenle.labelID.Text = kayit.ID.ToString();
            TestDb.Cagir(duzenle, "Musteri_Load", null, EventArgs.Empty);
            Assert.Equal("Çarşı Sk. 1", TestDb.Alan<TextBox>(duzenle, "textBoxAdres1").Text);
            TestDb.Alan<TextBox>(duzenle, "textBoxTelefon").Text = "02125556677";
            TestDb.Cagir(duzenle, "buttonKaydet_Click", null, EventArgs.Empty);

            // Still a single row with the same ID: editing updates in place, keeps the name and
            // address, and replaces only the phone.
            DaMusteri yeni = Assert.Single(new DaMusteri().HepsiniGetir());
            Assert.Equal(kayit.ID, yeni.ID);
            Assert.Equal("Ali Veli", yeni.AdSoyad);
            Assert.Equal("02125556677", yeni.Telefon);
            Assert.Equal("Çarşı Sk. 1", yeni.Adres1);
        }

        [Fact]
        public void StokGrubuylaKaydedilir()
        {
            TestDb.Yeni();
            // A Masa group is added next to the Stok group, so index 0 of the stock window's group
            // list is expected to be the Stok group, as the GrupID check confirms.
            new DaGrupTanim().Ekle(new DaGrupTanim { Adi = "Tatlı", Tip = "Masa" });
            new DaGrupTanim().Ekle(new DaGrupTanim { Adi = "İçecek", Tip = "Stok" });
            DaGrupTanim grup = new DaGrupTanim().HepsiniGetir(null, "Stok")[0];
            Stok form = new Stok();
            // Stok_Load fills comboBoxGrup, so the selection below has to come after it.
            TestDb.Cagir(form, "Stok_Load", null, EventArgs.Empty);
            TestDb.Alan<TextBox>(form, "textBoxAdi").Text = "Çay";
            TestDb.Alan<NumericUpDown>(form, "numericUpDownFiyat").Value = 7.5m;
            TestDb.Alan<ComboBox>(form, "comboBoxGrup").SelectedIndex = 0;
            TestDb.Cagir(form, "buttonKaydet_Click", null, EventArgs.Empty);

            DaStok stok = Assert.Single(new DaStok().HepsiniGetir(GrupAdi: "İçecek"));
            Assert.Equal("Çay", stok.Adi);
            // The NumericUpDown's decimal 7.5 comes back as the double 7.5.
            Assert.Equal(7.5, stok.Fiyat);
            Assert.Equal(grup.ID, stok.GrupID);
        }

        [Fact]
        public void SiparisAyarlariKaydedilirVeOkunur()
        {
            TestDb.Yeni();
            SiparisAyarlari form = new SiparisAyarlari();
            TestDb.Cagir(form, "SiparisAyarlari_Load", null, EventArgs.Empty);
            // Only two of the four boxes are ticked, so the reload can show that the other two
            // stay unticked.
            TestDb.Alan<CheckBox>(form, "checkBoxMasaHesapKesilinceFisYazdir").Checked = true;
            TestDb.Alan<CheckBox>(form, "checkBoxMobilKullaniciSiparisEklerseSesliUyari").Checked = true;
            TestDb.Cagir(form, "buttonKaydet_Click", null, EventArgs.Empty);

            // A second window instance proves the ticks come from the database and not from the
            // first window's controls.
            SiparisAyarlari tekrar = new SiparisAyarlari();
            TestDb.Cagir(tekrar, "SiparisAyarlari_Load", null, EventArgs.Empty);
            Assert.True(TestDb.Alan<CheckBox>(tekrar, "checkBoxMasaHesapKesilinceFisYazdir").Checked);
            Assert.False(TestDb.Alan<CheckBox>(tekrar, "checkBoxMobilKullaniciSiparisEklerseYazdir").Checked);
            Assert.False(TestDb.Alan<CheckBox>(tekrar, "checkBoxMobilKullaniciSiparisEklerseSagAltUyari").Checked);
            Assert.True(TestDb.Alan<CheckBox>(tekrar, "checkBoxMobilKullaniciSiparisEklerseSesliUyari").Checked);
        }
    }
}
