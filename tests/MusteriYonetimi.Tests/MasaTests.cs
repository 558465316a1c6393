/*
 * Drives the table windows on a fresh database: defining table groups, customising a table, taking
 * and billing a table order, editing the report it leaves, and delivering a phone order from the
 * main window. Forms are reached through TestDb.Cagir and TestDb.Alan. Several tests read a
 * control's Handle without using it, because a list or grid keeps its selection only once its
 * native handle exists. Billing and delivery move an order out of the order tables into DaRapor
 * and DaRaporSiparis, and the tests check both sides.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;
using Xunit;

namespace MusteriYonetimi.Tests
{
    /// <summary>The given table windows, the report window and the delivery of a phone order.</summary>
    public class MasaTests
    {
        [Fact]
        public void MasaGrubuTanimlanirVeMasaOzellestirilir()
        {
            TestDb.Yeni();
            GrupTanim grup = new GrupTanim { Tip = "Masa" };
            // Each new group starts with buttonEkle_Click, then takes a name and a save, which
            // gives two inserts here.
            TestDb.Cagir(grup, "GrupTanim_Load", null, EventArgs.Empty);
            TestDb.Cagir(grup, "buttonEkle_Click", null, EventArgs.Empty);
            TestDb.Alan<TextBox>(grup, "textBoxAdi").Text = "Bahçe";
            TestDb.Cagir(grup, "buttonKaydet_Click", null, EventArgs.Empty);
            // The Masa filter returns only the group just saved, named Bahçe.
            Assert.Equal("Bahçe", Assert.Single(new DaGrupTanim().HepsiniGetir(null, "Masa")).Adi);
            TestDb.Cagir(grup, "buttonEkle_Click", null, EventArgs.Empty);
            TestDb.Alan<TextBox>(grup, "textBoxAdi").Text = "Salon";
            TestDb.Cagir(grup, "buttonKaydet_Click", null, EventArgs.Empty);

            // The row clicked for editing is the one saved, though the selection moved on since.
            DataGridView gruplar = TestDb.Alan<DataGridView>(grup, "dataGridViewListe");
            // Reading Handle creates the native grid, so the row selections below are kept; the
            // variable itself is not used.
            IntPtr tutamac = gruplar.Handle;
            gruplar.Rows[0].Selected = true;
            // The click marks row 0 (Bahçe) as the row to edit. Row 1 is selected afterwards, and
            // the save still renames Bahçe to Teras, leaving Salon unchanged.
            TestDb.Cagir(grup, "dataGridViewListe_Click", null, EventArgs.Empty);
            gruplar.Rows[1].Selected = true;
            TestDb.Alan<TextBox>(grup, "textBoxAdi").Text = "Teras";
            TestDb.Cagir(grup, "buttonKaydet_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Salon", "Teras" }, new DaGrupTanim().HepsiniGetir(null, "Masa").Select(g => g.Adi));

            // The group chosen stays chosen when the window is activated again.
            MasaOzellestir form = new MasaOzellestir { MasaAdi = "MASA 2" };
            // Activated is called both before and after the group is picked, and the second call
            // must leave index 1 in place.
            TestDb.Cagir(form, "MasaOzellestir_Load", null, EventArgs.Empty);
            TestDb.Cagir(form, "MasaOzellestir_Activated", null, EventArgs.Empty);
            // Index 1 is expected to be Teras, as the final assertion on GrupAdi shows.
            TestDb.Alan<ComboBox>(form, "comboBoxGrup").SelectedIndex = 1;
            TestDb.Cagir(form, "MasaOzellestir_Activated", null, EventArgs.Empty);
            TestDb.Alan<TextBox>(form, "textBoxYeniAdi").Text = "Bahçe 1";
            TestDb.Cagir(form, "buttonKaydet_Click", null, EventArgs.Empty);

            // The filter finds the customisation row by the table's original name, MASA 2.
            DaMasaOzellestirme masa = Assert.Single(new DaMasaOzellestirme().HepsiniGetir(null, "MASA 2", null, null));
            Assert.Equal("Bahçe 1", masa.YeniAdi);
            Assert.Equal("Teras", masa.GrupAdi);
        }

        [Fact]
        public void MasaSiparisiKaydedilirVeHesabiKesilir()
        {
            TestDb.Yeni();
            // A single stock item at 45 is the only tile in the list.
            new DaStok().Ekle(new DaStok { Adi = "Kumpir", Fiyat = 45 });
            MasaSiparis form = MasaAc();
            ListView liste = TestDb.Alan<ListView>(form, "listViewStoklar");
            IntPtr tutamac = liste.Handle;
            // With the handle created, the selection survives for both clicks, and each click adds
            // the same item.
            liste.Items[0].Selected = true;
            TestDb.Cagir(form, "listViewStoklar_Click", null, EventArgs.Empty);
            // The second click raises the quantity instead of adding a line: 2 × 45 = 90, as
            // checked below.
            TestDb.Cagir(form, "listViewStoklar_Click", null, EventArgs.Empty);
            TestDb.Cagir(form, "buttonKaydet_Click", null, EventArgs.Empty);

            // The table order is looked up by table name and type Masa.
            DaSiparisTek masa = Assert.Single(new DaSiparisTek().HepsiniGetirMasa(null, null, "MASA 1", null, "Masa"));
            Assert.Equal(90, masa.ToplamTutar);
            Assert.Equal(2, Assert.Single(new DaSiparis().HepsiniGetir(TekSiparisID: masa.ID)).Miktar);

            // A fresh window reloads the stored order before the discount of 10 is entered.
            form = MasaAc();
            TestDb.Alan<TextBox>(form, "textBoxIskonto").Text = "10";
            // Billing writes a report row with its lines and deletes the table's order and its
            // lines, as the assertions that follow show.
            TestDb.Cagir(form, "buttonHesapKes_Click", null, EventArgs.Empty);

            DaRapor rapor = Assert.Single(new DaRapor().HepsiniGetir());
            Assert.Equal("Masa", rapor.Tip);
            Assert.Equal("MASA 1", rapor.AdSoyad);
            // The report keeps the gross total of 90 and the discount of 10 as separate fields.
            Assert.Equal(90, rapor.ToplamTutar);
            Assert.Equal(10, rapor.Iskonto);
            Assert.Equal("Kumpir", Assert.Single(new DaRaporSiparis().HepsiniGetir(RaporID: rapor.ID)).StokAdi);
            Assert.Empty(new DaSiparisTek().HepsiniGetirMasa(null, null, "MASA 1", null, "Masa"));
            Assert.Empty(new DaSiparis().HepsiniGetir(TekSiparisID: masa.ID));

            // The report window changes only the addresses and the payment method.
            RaporSiparis rs = new RaporSiparis { RaporID = rapor.ID.ToString() };
            TestDb.Cagir(rs, "RaporSiparis_Load", null, EventArgs.Empty);
            // The report window shows the net amount, 90 − 10 = 80.
            Assert.Equal("Toplam Tutar: 80 TL", TestDb.Alan<Label>(rs, "labelToplamTutar").Text);
            TestDb.Alan<TextBox>(rs, "textBoxAdres").Text = "Bahçe kapısı";
            // The payment method is compared below with the combo box's text, so no fixed method
            // name is needed here.
            TestDb.Alan<ComboBox>(rs, "comboBoxOdemeSekli").SelectedIndex = 1;
            TestDb.Cagir(rs, "buttonAdresGuncelle_Click", null, EventArgs.Empty);
            DaRapor guncel = new DaRapor().HepsiniGetir(ID: rapor.ID)[0];
            Assert.Equal("Bahçe kapısı", guncel.Adres);
            Assert.Equal(TestDb.Alan<ComboBox>(rs, "comboBoxOdemeSekli").Text, guncel.OdemeSekli);
            // Only the address and payment changed; the total is still 90.
            Assert.Equal(90, guncel.ToplamTutar);

            // Two extra items, a double click on the second line, then a bill with the discount box emptied.
            Public.AktifKullanici.Yetki = "Masa/Oda Siparişi silebilsin";
            form = MasaAc();
            // Each extra line is priced 3 with quantity 2, typed into the edit boxes and saved.
            foreach (string ekstra in new[] { "Su", "Çay" })
            {
                TestDb.Cagir(form, "buttonSiparislerEkstraEkle_Click", null, EventArgs.Empty);
                TestDb.Alan<TextBox>(form, "textBoxSiparisDuzenleUrunAdi").Text = ekstra;
                TestDb.Alan<TextBox>(form, "textBoxSiparisDuzenleFiyat").Text = "3";
                TestDb.Alan<TextBox>(form, "textBoxSiparisDuzenleAdet").Text = "2";
                TestDb.Cagir(form, "buttonSiparisDuzenleKaydet_Click", null, EventArgs.Empty);
            }
            DataGridView satirlar = TestDb.Alan<DataGridView>(form, "dataGridViewSiparis");
            tutamac = satirlar.Handle;
            satirlar.Rows[1].Selected = true;
            // The protected Control.OnClick and OnDoubleClick are invoked through reflection to
            // raise the grid's real events. The double click on row 1 lowers Çay from 2 to 1.
            foreach (string olay in new[] { "OnClick", "OnDoubleClick" })
                typeof(Control).GetMethod(olay, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(satirlar, new object[] { EventArgs.Empty });
            Assert.Equal(new[] { "Su:2", "Çay:1" }, form.SiparisList.Select(s => s.Adi + ":" + s.Miktar));
            TestDb.Cagir(form, "buttonKaydet_Click", null, EventArgs.Empty);
            // The saved order is reopened, and the discount box is emptied before billing.
            form = MasaAc();
            TestDb.Alan<TextBox>(form, "textBoxIskonto").Text = "";
            TestDb.Cagir(form, "buttonHesapKes_Click", null, EventArgs.Empty);
            // Sorting by ID descending picks the report this second bill created.
            DaRapor ikinci = new DaRapor().HepsiniGetir(OrderBy: "ID DESC")[0];
            // Su 2 × 3 = 6 plus Çay 1 × 3 = 3 gives 9, and the empty discount box is stored as 0.
            Assert.Equal(new[] { 9.0, 0 }, new[] { ikinci.ToplamTutar, ikinci.Iskonto });
        }

        [Fact]
        public void TeslimEdilenTelefonSiparisiRaporaGecer()
        {
            TestDb.Yeni();
            // A phone order marked BorcBakiye with one line, plus a table order, so the test can
            // show that delivery leaves the table order alone.
            new DaSiparisTek().Ekle(new DaSiparisTek { AdSoyad = "Ali Can", Telefon = "05321", Adres = "", Adres2 = "", SiparisNot = "", Tip = "Telefon", Durum = "Yeni Sipariş", Tarih = DateTime.Now.ToString(), ToplamTutar = 30, ToplamMiktar = 2, BorcBakiye = true });
            DaSiparisTek siparis = new DaSiparisTek().HepsiniGetir(Tip: "Telefon")[0];
            new DaSiparis().Ekle(new DaSiparis { SiparisTekID = siparis.ID, StokAdi = "Çay", Fiyat = 15, Miktar = 2, ToplamTutar = 30 });
            new DaSiparisTek().Ekle(new DaSiparisTek { AdSoyad = "MASA 1", Telefon = "", Adres = "", Adres2 = "", Tip = "Masa", Tarih = DateTime.Now.ToString() });
            AnaForm form = new AnaForm();
            // The handle is created before Load so the grid row selection below is kept.
            IntPtr tutamac = form.Handle;
            TestDb.Cagir(form, "AnaForm_Load", null, EventArgs.Empty);
            DataGridView grid = TestDb.Alan<DataGridView>(form, "dataGridViewSiparisler");
            // Only the phone order is listed; the table order and the grid's new-row placeholder
            // are not counted.
            Assert.Single(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow));
            // The BorcBakiye order's total of 30 is shown as -30 TL.
            Assert.Equal("-30 TL", grid.Rows[0].Cells["Toplam Tutar"].Value);
            grid.Rows[0].Selected = true;

            // The delivered menu item acts on the selected row and moves it into a report with
            // payment method Bakiye.
            TestDb.Cagir(form, "teslimEdildiToolStripMenuItem_Click", null, EventArgs.Empty);

            DaRapor rapor = Assert.Single(new DaRapor().HepsiniGetir());
            Assert.Equal("Telefon", rapor.Tip);
            Assert.Equal("Bakiye", rapor.OdemeSekli);
            Assert.Equal(2, Assert.Single(new DaRaporSiparis().HepsiniGetir(RaporID: rapor.ID)).Miktar);
            Assert.Empty(new DaSiparisTek().HepsiniGetir(Tip: "Telefon"));
            // The table order added above is still there after delivery.
            Assert.Single(new DaSiparisTek().HepsiniGetir(Tip: "Masa"));
        }

        /// <summary>
        /// Opens a new MASA 1 window and runs its Load, so each call reads the order as it is
        /// stored at that moment.
        /// </summary>
        static MasaSiparis MasaAc()
        {
            MasaSiparis form = new MasaSiparis { MasaAdi = "MASA 1" };
            TestDb.Cagir(form, "MasaSiparis_Load", null, EventArgs.Empty);
            return form;
        }
    }
}
