/*
 * Each test starts from a fresh database made by TestDb.Yeni, seeds rows through the Da* data
 * classes, then builds an AnaForm that is never shown and calls its private handlers by name with
 * TestDb.Cagir, reading its controls and fields back with TestDb.Alan. Message boxes raised along
 * the way are answered through TestDb.Yanitla, and their texts land in a list that the test checks
 * afterwards. Results are checked both on the window's controls and by reading the database again
 * through the same data classes. Tests that change the working folder restore it in finally, so
 * later tests resolve relative paths as before.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;
using Xunit;

namespace MusteriYonetimi.Tests
{
    /// <summary>The main window's handlers that rest on the database, on a window not shown.</summary>
    public class AnaFormTests
    {
        /// <summary>
        /// Two customers are seeded and the name filter "Ali" must leave only "Ali Can", whose
        /// generated ID must sit in the grid's first column.
        /// </summary>
        [Fact]
        public void MusteriListele_AdaGoreSuzerIdIlkSutunda()
        {
            // A fresh database, so the single-row assertion below counts only the two customers
            // added here.
            TestDb.Yeni();
            new DaMusteri().Ekle(new DaMusteri { AdSoyad = "Veli Kaya", Telefon = "05321" });
            new DaMusteri().Ekle(new DaMusteri { AdSoyad = "Ali Can", Telefon = "05322" });
            AnaForm form = new AnaForm();
            // A double click on the list with no customer row selected opens nothing.
            TestDb.Cagir(form, "dataGridViewMusteriler_DoubleClick", null, EventArgs.Empty);
            // The double click ran with no row selected, so no Musteri window may be open.
            Assert.Empty(Application.OpenForms.OfType<Musteri>());
            TestDb.Alan<TextBox>(form, "textBoxMusteriAdSoyad").Text = "Ali";

            // The listing reads its filter from textBoxMusteriAdSoyad, set just above.
            TestDb.Cagir(form, "buttonMusteriListele_Click", null, null);

            // The grid is bound to a DataTable, so its rows and columns can be read without the
            // window being shown.
            DataTable dt = (DataTable)TestDb.Alan<DataGridView>(form, "dataGridViewMusteriler").DataSource;
            Assert.Single(dt.Rows);
            // The generated ID is looked up by exact name and compared as text, because the grid
            // cell and the entity's ID need not share a type.
            Assert.Equal(new DaMusteri().HepsiniGetir(AdSoyad: "Ali Can")[0].ID.ToString(), dt.Rows[0][0].ToString());
            Assert.Equal("05322", dt.Rows[0]["Telefon"]);
        }

        /// <summary>
        /// Three reports: two dated now and one three days back, which the first date window (now
        /// to now plus one day) leaves out.
        /// </summary>
        [Fact]
        public void Raporlama_SuzgulerVeToplamlar()
        {
            TestDb.Yeni();
            DateTime simdi = DateTime.Now;
            // Counted totals: 100 less the 10 discount gives 90.
            new DaRapor().Ekle(new DaRapor { AdSoyad = "Ali Can", Tarih = simdi, Tip = "Telefon", OdemeSekli = "Nakit", ToplamTutar = 100, Iskonto = 10, ToplamMiktar = 2 });
            // Marked as debt/balance, so its 50 goes to the "Borç/Bakiye" total.
            new DaRapor().Ekle(new DaRapor { AdSoyad = "MASA 1", Tarih = simdi, Tip = "Masa", OdemeSekli = "Bakiye", ToplamTutar = 50, ToplamMiktar = 1, BorcBakiye = true });
            new DaRapor().Ekle(new DaRapor { AdSoyad = "Ali Can", Tarih = simdi.AddDays(-3), Tip = "Telefon", ToplamTutar = 70, ToplamMiktar = 5 });
            AnaForm form = new AnaForm();
            // As the Raporlama tab sets them; the filter combos are still empty on its first run.
            TestDb.Alan<DateTimePicker>(form, "dateTimePickerRaporlamaBaslamaTarih").Value = simdi;
            TestDb.Alan<DateTimePicker>(form, "dateTimePickerRaporlamaTarihBitis").Value = simdi.AddDays(1);
            // Each call reruns the report with the current filters and returns the customer names
            // held in the form's RaporList field.
            Func<string[]> adlar = () =>
            {
                TestDb.Cagir(form, "buttonRaporlama_Click", null, null);
                return TestDb.Alan<System.Collections.Generic.List<DaRapor>>(form, "RaporList").Select(r => r.AdSoyad).ToArray();
            };

            // Sorted first, because the order of the report rows is not what is checked here.
            Assert.Equal(new[] { "Ali Can", "MASA 1" }, adlar().OrderBy(a => a));
            Func<string, string> etiket = ad => TestDb.Alan<Label>(form, ad).Text;
            // 140 is the two in-range reports: (100 − 10) + 50; the report three days back is
            // outside the window.
            Assert.Equal("Toplam Tutar:" + Public.ParaFormatla(140) + " TL", etiket("labelRaporlamaToplamTutar"));
            Assert.Equal("Borç/Bakiye:" + Public.ParaFormatla(50) + " TL", etiket("labelRaporlamaToplamTutarBorc"));
            // 90 is 140 less the 50 marked as debt/balance.
            Assert.Equal("Borçsuz Tutar:" + Public.ParaFormatla(90) + " TL", etiket("labelRaporlamaSadeceTutar"));
            // 3 pieces is 2 + 1, and the label's text has two spaces before "adet".
            Assert.Equal("Toplam Adet:3  adet", etiket("labelRaporlamaToplamMiktar"));
            DataTable dt = (DataTable)TestDb.Alan<DataGridView>(form, "dataGridViewRaporlama").DataSource;
            // A "Seç" column comes before ID, so the ID is the second column of the report grid.
            Assert.Equal(new[] { "Seç", "ID" }, new[] { dt.Columns[0].ColumnName, dt.Columns[1].ColumnName });

            // "Hayır" keeps only the report that is not debt/balance, and "Hepsi" leaves the order
            // type unfiltered.
            TestDb.Alan<ComboBox>(form, "comboBoxRaporlamaBorcBakiye").Text = "Hayır";
            TestDb.Alan<ComboBox>(form, "comboBoxRaporlamaSiparisTip").Text = "Hepsi";
            Assert.Equal(new[] { "Ali Can" }, adlar());
            TestDb.Alan<ComboBox>(form, "comboBoxRaporlamaBorcBakiye").Text = "Hepsi";
            // Only "MASA 1" was paid by "Bakiye".
            TestDb.Alan<ComboBox>(form, "comboBoxRaporlamaOdemeSekli").Text = "Bakiye";
            Assert.Equal(new[] { "MASA 1" }, adlar());
            TestDb.Alan<ComboBox>(form, "comboBoxRaporlamaOdemeSekli").Text = "Hepsi";
            // Moving the start four days back takes in the older Ali Can report, and the name
            // filter "Ali" drops "MASA 1".
            TestDb.Alan<DateTimePicker>(form, "dateTimePickerRaporlamaBaslamaTarih").Value = simdi.AddDays(-4);
            TestDb.Alan<TextBox>(form, "textBoxRaporlamaAdSoyad").Text = "Ali";
            Assert.Equal(new[] { "Ali Can", "Ali Can" }, adlar());
        }

        /// <summary>
        /// MASA 2 is renamed "Bahçe 1" in group "Bahçe" and given an open table order under its new
        /// name; the demo database lists five tables.
        /// </summary>
        [Fact]
        public void MasalariListele_OzelAdDoluMasaVeGrup()
        {
            TestDb.Yeni();
            new DaMasaOzellestirme().Ekle(new DaMasaOzellestirme { EskiAdi = "MASA 2", YeniAdi = "Bahçe 1", GrupAdi = "Bahçe" });
            // The order is stored under the table's new name, which is how the listing finds it
            // occupied.
            new DaSiparisTek().Ekle(new DaSiparisTek { AdSoyad = "Bahçe 1", Tip = "Masa", Tarih = Public.TarihSaatGetirFormatla(null), ToplamTutar = 30 });
            AnaForm form = new AnaForm();
            ListView liste = TestDb.Alan<ListView>(form, "listViewMasalar");

            TestDb.Cagir(form, "MasalariListele", "Hepsi");

            // The renamed table keeps MASA 2's place in the list.
            Assert.Equal(new[] { "MASA 1", "Bahçe 1", "MASA 3", "MASA 4", "MASA 5" }, liste.Items.Cast<ListViewItem>().Select(i => i.Text));
            // An occupied table's item Name holds its open order's ID as text.
            Assert.Equal(new DaSiparisTek().HepsiniGetirMasa(null, null, "Bahçe 1", null, "Masa")[0].ID.ToString(), liste.Items[1].Name);
            // The free table uses image 0; the occupied one gets image 2, the first one added
            // after the two base images.
            Assert.Equal(new[] { 0, 2 }, new[] { liste.Items[0].ImageIndex, liste.Items[1].ImageIndex });

            // Listing by group name leaves only that group's tables.
            TestDb.Cagir(form, "MasalariListele", "Bahçe");
            Assert.Equal(new[] { "Bahçe 1" }, liste.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Each listing keeps the two base images and one image for each occupied table.
            TestDb.Cagir(form, "MasalariListele", "Hepsi");
            // 3 is the two base images plus one for "Bahçe 1", after three listings, so earlier
            // listings' images do not pile up.
            Assert.Equal(3, TestDb.Alan<ImageList>(form, "imageListMasalar").Images.Count);
        }

        /// <summary>
        /// The window asks for 12 tables, but the demo database stores 5.
        /// </summary>
        [Fact]
        public void AyarlarKaydedilirDemodaMasaSayisiBes()
        {
            TestDb.Yeni();
            AnaForm form = new AnaForm();
            TestDb.Alan<TextBox>(form, "textBoxAyarIsletmeAdi").Text = "Lezzet Durağı";
            TestDb.Alan<TextBox>(form, "textBoxAyarTelefon").Text = "02125556677";
            TestDb.Alan<TextBox>(form, "textBoxYedeklemeKlasor").Text = "/tmp/yedek";
            TestDb.Alan<CheckBox>(form, "checkBoxAyarlarMobilSistemAktif").Checked = true;
            TestDb.Alan<NumericUpDown>(form, "numericUpDownAyarlarMasaSayisi").Value = 12;
            List<string> mesajlar = new List<string>();

            // Every message box is answered OK and its text kept, so the confirmation can be
            // checked.
            using (TestDb.Yanitla(DialogResult.OK, mesajlar))
                TestDb.Cagir(form, "button1AyarlarKaydet_Click", null, EventArgs.Empty);

            Assert.Equal(new[] { "Ayarlar güncellendi" }, mesajlar);
            DaAyar ayar = new DaAyar().HepsiniGetir(1)[0];
            Assert.Equal(new[] { "Lezzet Durağı", "02125556677", "/tmp/yedek" }, new[] { ayar.IsletmeAdi, ayar.Telefon, ayar.YedeklemeKlasor });
            Assert.True(ayar.MobilSistemAktif);
            Assert.Equal(5, ayar.MasaSayisi);
            // The in-memory Public.Ayar follows the saved row too, not only the database.
            Assert.Equal("Lezzet Durağı", Public.Ayar.IsletmeAdi);
        }

        /// <summary>
        /// The 10-minute timer copies Data.mdb from the working folder into the backup folder and,
        /// on a demo database, shows the demo notice.
        /// </summary>
        [Fact]
        public void OnDakikadaVeritabaniYedeklenirDemoKalir()
        {
            string db = TestDb.Yeni();
            string eski = Directory.GetCurrentDirectory();
            // A working folder of its own with a unique name, so the copy and its backup cannot
            // clash with other runs.
            string calisma = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(db, Path.Combine(calisma, "Data.mdb"));
            // The timer takes its backup folder from Public.Ayar, so this must be set before the
            // tick.
            Public.Ayar.YedeklemeKlasor = Directory.CreateDirectory(Path.Combine(calisma, "Yedek")).FullName;
            List<string> mesajlar = new List<string>();
            try
            {
                // The handler finds Data.mdb relative to the current directory.
                Directory.SetCurrentDirectory(calisma);
                using (TestDb.Yanitla(DialogResult.OK, mesajlar))
                    TestDb.Cagir(new AnaForm(), "timer10Dakika_Tick", null, EventArgs.Empty);
                // The backup must match the database byte for byte.
                Assert.Equal(File.ReadAllBytes("Data.mdb"), File.ReadAllBytes(Path.Combine("Yedek", "Data.mdb")));
            }
            finally
            {
                // Restored before the folder is deleted, so later tests resolve relative paths as
                // before.
                Directory.SetCurrentDirectory(eski);
                Directory.Delete(calisma, true);
            }
            // Checked after finally; the one message collected during the tick is the demo notice.
            Assert.Equal(new[] { "Şu an programınız demodur.Lütfen Yeni Lisans satın alınız veya Lisansınızı Yenileyiniz" }, mesajlar);
            // ProgramDurum is stored encrypted; decrypted it still reads "Demo".
            Assert.Equal("Demo", Public.SifreCozDecryptToBase64(new DaAyar().HepsiniGetir(1)[0].ProgramDurum));
        }

        /// <summary>
        /// With no license server to reach, a typed license code is refused and the stored license
        /// state stays as it was.
        /// </summary>
        [Fact]
        public void LisansSunucusuzKodReddedilirPencereSonlanir()
        {
            TestDb.Yeni();
            // Kept so the test can show the stored code is unchanged after the refusal.
            string lisansKodu = Public.Ayar.LisansKodu;
            List<string> mesajlar = new List<string>();
            Form lisanslama = null;

            // The callback gets each window opened during the call; here it fills in a code,
            // presses the license button and closes the window.
            using (TestDb.Yanitla(DialogResult.OK, mesajlar, pencere =>
            {
                lisanslama = pencere;
                TestDb.Alan<TextBox>(pencere, "textBoxLisansKodu").Text = "ABCD-1234";
                TestDb.Cagir(pencere, "buttonLisansla_Click", null, EventArgs.Empty);
                pencere.Close();
            }))
                TestDb.Cagir(new AnaForm(), "buttonLisansSatinal_Click", null, EventArgs.Empty);

            // The refusal is the only message shown.
            Assert.Equal(new[] { "Lisans kodu kabul edilmedi." }, mesajlar);
            DaAyar ayar = new DaAyar().HepsiniGetir(1)[0];
            Assert.Equal("Demo", Public.SifreCozDecryptToBase64(ayar.ProgramDurum));
            Assert.Equal(lisansKodu, ayar.LisansKodu);
            // Mono ends the process when it finalizes an undisposed dialog that owns a message box.
            Assert.True(lisanslama.IsDisposed);
            // Two rounds of collection and finalization let any such finalizer run inside this
            // test rather than in a later one.
            for (int i = 0; i < 2; i++)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
    }
}
