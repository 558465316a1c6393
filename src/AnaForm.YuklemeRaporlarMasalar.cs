/*
 * Handles the main form's customer list, order reports, tables tab and mobile-order alerts. The
 * report button queries DaRapor with the tab's filters, fills the report grid and summary labels,
 * and keeps the rows in RaporList. The print handler reads RaporList, so it shows only what the
 * last report run loaded. The CSV export reads the grid, not RaporList. Dialogs opened from the
 * grid or the table list are modal, and closing them reruns the report or relists the tables so
 * that edits show at once. A timer polls flags in Public that the mobile server sets.
 */
using MusteriYonetimi.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace MusteriYonetimi
{
    public partial class AnaForm : Form
    {
        private delegate void SetTextDeleg(string text);

        /// <summary>
        /// Holds the rows of the last report run. It starts empty, so printing before any report
        /// prints only the heading and the current total label.
        /// </summary>
        private List<DaRapor> RaporList = new List<DaRapor>();
        private List<DaRapor> RaporListBorc;
        private List<DaRaporSiparis> YeniListe = new List<DaRaporSiparis>();

        private void AnaForm_Load(object sender, EventArgs e)
        {
            // The login form sets this flag before it shows this form, and only when update checks
            // are enabled in settings.
            panelGuncelleme.Visible = Public.YeniGuncellemeVarmi;
            // Both personnel combos receive each user name, in the order HepsiniGetir returns
            // them.
            foreach (var item in new DaKullanici().HepsiniGetir(null, null, null))
            {
                comboBoxSiparislerPersonel.Items.Add(item.KullaniciAdi);
                comboBoxRaporlamaServisPersonel.Items.Add(item.KullaniciAdi);
            }
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                comboBoxAyarlarYazici.Items.Add(printer);
            }
            // Choosing the first entry lists the orders of the first tab.
            comboBoxSiparislerPersonel.SelectedIndex = 0;
        }

        private void buttonMusteriListele_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("Ad Soyad");
            dt.Columns.Add("Telefon");
            dt.Columns.Add("Adres");
            dt.Columns.Add("Adres 2");
            foreach (var item in new DaMusteri().HepsiniGetir(AdSoyad: textBoxMusteriAdSoyad.Text))
            {
                dt.Rows.Add(new object[] { item.ID, item.AdSoyad, item.Telefon, item.Adres1, item.Adres2 });
            }
            dataGridViewMusteriler.DataSource = dt;
            dataGridViewMusteriler.Columns[0].Visible = false;
        }

        private void buttonRaporlama_Click(object sender, EventArgs e)
        {
            // The summary grid and the order-detail grid share one area, so showing one hides the
            // other along with the receipt button.
            btnAdisyonYazdir.Visible = false;
            dataGridViewRaporlama.Visible = true;
            dataGridViewRaporlamaSiparis.Visible = false;

            buttonRaporlamaExceleAktar.Visible = true;
            buttonRaporlamaListeYazdir.Visible = true;
            labelRaporlamaSadeceTutar.Visible = true;
            labelRaporlamaToplamMiktar.Visible = true;
            labelRaporlamaToplamTutarBorc.Visible = true;
            buttonRaporlamaSecilenleriSil.Visible = true;
            // "Hepsi" and an empty combo mean no filter.
            Func<ComboBox, string> secim = t => t.Text == "Hepsi" ? null : t.Text;
            // Maps "Evet" to true and "Hayır" to false. Any other text, such as "Hepsi", gives
            // null, which leaves that flag unfiltered.
            Func<ComboBox, bool?> evetHayir = t => t.Text == "Evet" ? true : t.Text == "Hayır" ? false : (bool?)null;
            // The upper date bound is midnight after the chosen end day, so it covers the whole
            // end day. For example, 5 to 7 March gives 5 March 00:00 to 8 March 00:00.
            RaporList = new DaRapor().HepsiniGetir(Tarih1: dateTimePickerRaporlamaBaslamaTarih.Value.Date, Tarih2: dateTimePickerRaporlamaTarihBitis.Value.Date.AddDays(1),
                AdSoyad: textBoxRaporlamaAdSoyad.Text, emanetVarmi: evetHayir(comboBoxRaporlamaEmanetVarmi), borcBakiye: evetHayir(comboBoxRaporlamaBorcBakiye),
                Tip: secim(comboBoxRaporlamaSiparisTip), OdemeSekli: secim(comboBoxRaporlamaOdemeSekli), ServisPersonelAd: secim(comboBoxRaporlamaServisPersonel), OrderBy: "Tarih");
            DataTable dt = new DataTable();
            // Bool columns show as check boxes. The selection column starts unchecked on each row.
            dt.Columns.Add(new DataColumn("Seç", typeof(bool)));
            dt.Columns.Add("ID");
            dt.Columns.Add("Tarih");
            dt.Columns.Add("Ad Soyad");
            dt.Columns.Add("Telefon");
            dt.Columns.Add("Tip");
            dt.Columns.Add("Miktar");
            dt.Columns.Add("Toplam Tutar");
            dt.Columns.Add("Ödeme Şekli");
            dt.Columns.Add(new DataColumn("Emanet", typeof(bool)));
            dt.Columns.Add(new DataColumn("Borç/Bakiye", typeof(bool)));
            dt.Columns.Add("Servis Personeli");
            dt.Columns.Add("Kullanıcı");
            double toplam = 0;
            double borc = 0;
            double adet = 0;
            foreach (DaRapor item in RaporList)
            {
                // A report keeps the gross total and the discount apart.
                double tutar = item.ToplamTutar - item.Iskonto;
                toplam += tutar;
                adet += item.ToplamMiktar;
                if (item.BorcBakiye)
                {
                    borc += tutar;
                }
                // Quantity and amount go into the grid as formatted strings with units, so the
                // grid sorts them as text and the CSV export carries the suffixes.
                dt.Rows.Add(new object[] { false, item.ID, item.Tarih.ToString(), item.AdSoyad, item.Telefon, item.Tip, item.ToplamMiktar.ToString() + " adet",
                    Public.ParaFormatla(tutar) + " TL", item.OdemeSekli, item.EmanetVarmi, item.BorcBakiye, item.ServisPersonelAd, item.Kullanici });
            }
            dataGridViewRaporlama.DataSource = dt;
            labelRaporlamaToplamTutar.Text = "Toplam Tutar:" + Public.ParaFormatla(toplam) + " TL";
            labelRaporlamaToplamTutarBorc.Text = "Borç/Bakiye:" + Public.ParaFormatla(borc) + " TL";
            labelRaporlamaSadeceTutar.Text = "Borçsuz Tutar:" + Public.ParaFormatla(toplam - borc) + " TL";
            labelRaporlamaToplamMiktar.Text = "Toplam Adet:" + adet.ToString() + "  adet";
        }

        private void dataGridViewRaporlama_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is −1 for the header row, so double-clicking a header opens nothing.
            if (e.RowIndex >= 0)
            {
                RaporSiparis form = new RaporSiparis();
                // Concatenating with "" turns the ID cell value into a string even when it is
                // null.
                form.RaporID = dataGridViewRaporlama.Rows[e.RowIndex].Cells["ID"].Value + "";
                form.ShowDialog();
                form.Dispose();
                // Reruns the report with the current filters so that changes made in the dialog
                // appear in the grid and the totals.
                buttonRaporlama_Click(null, null);
            }
        }

        private void buttonRaporlamaExceleAktar_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog1 = new SaveFileDialog();
            dialog1.Filter = "Excel Dosyası |*.csv";
            dialog1.FileName = "Rapor.csv";
            if (dialog1.ShowDialog() == DialogResult.OK)
            {
                List<string> satirlar = new List<string>();
                // The header row uses each grid column's header text, the hidden and check-box
                // columns included, joined by semicolons.
                satirlar.Add(string.Join(";", dataGridViewRaporlama.Columns.Cast<DataGridViewColumn>().Select(t => t.HeaderText)));
                foreach (DataGridViewRow row in dataGridViewRaporlama.Rows)
                {
                    // Semicolons inside values become commas so a value cannot split into extra
                    // columns. Empty cells become empty strings.
                    satirlar.Add(string.Join(";", row.Cells.Cast<DataGridViewCell>().Select(t => (t.Value + "").Replace(";", ","))));
                }
                // Encoding.UTF8 writes a byte-order mark at the start of the file.
                File.WriteAllLines(dialog1.FileName, satirlar, System.Text.Encoding.UTF8);
            }
        }

        private void buttonRaporlamaListeYazdir_Click(object sender, EventArgs e)
        {
            // No printer is set on the PrintDocument, so it prints to the default printer.
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += (sender1, ev) =>
            {
                ev.Graphics.DrawString("RAPOR", new Font("Arial", 12), new SolidBrush(Color.Black), new RectangleF(0, 5, 300, 0));
                // Rows start 40 units down and each takes 14. The total line goes 6 units below
                // the last row.
                int y = 40;
                foreach (var item in RaporList)
                {
                    ev.Graphics.DrawString(item.Tarih.ToString() + " " + item.AdSoyad + " " + Public.ParaFormatla(item.ToplamTutar - item.Iskonto) + " TL", new Font("Arial", 8), new SolidBrush(Color.Black), new RectangleF(10, y, 300, 0));
                    y = y + 14;
                }
                ev.Graphics.DrawString(labelRaporlamaToplamTutar.Text, new Font("Arial", 8), new SolidBrush(Color.Black), new RectangleF(10, y + 6, 300, 0));
            };
            pd.Print();
        }

        private void listViewMasalar_DoubleClick(object sender, EventArgs e)
        {
            if (listViewMasalar.SelectedItems.Count > 0)
            {
                MasaSiparis Siparis = new MasaSiparis();
                Siparis.MasaAdi = listViewMasalar.SelectedItems[0].Text;
                Siparis.ShowDialog();
                Siparis.Dispose();
                // Relists only the currently selected group so the table's new state shows.
                MasalariListele(comboBoxMasalarMasaGruplari.Text);
            }
        }

        private void özelleştirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewMasalar.SelectedItems.Count > 0)
            {
                // A table with a custom name is customized under its own name "MASA n".
                string MasaAdi = listViewMasalar.SelectedItems[0].Text;
                // With no matching record, the displayed text is already the original name and is
                // used unchanged.
                List<DaMasaOzellestirme> ozellestirme = new DaMasaOzellestirme().HepsiniGetir(null, null, MasaAdi, null);
                if (ozellestirme.Count > 0)
                {
                    MasaAdi = ozellestirme[0].EskiAdi;
                }
                MasaOzellestir form = new MasaOzellestir();
                form.MasaAdi = MasaAdi;
                form.ShowDialog();
                form.Dispose();
                MasalariListele(comboBoxMasalarMasaGruplari.Text);
            }
        }

        private void comboBoxMasalarMasaGruplari_SelectedIndexChanged(object sender, EventArgs e)
        {
            MasalariListele(comboBoxMasalarMasaGruplari.Text);
        }

        private void timerMobilUyari_Tick(object sender, EventArgs e)
        {
            // The waiters' web server sets these from its own thread.
            if (!string.IsNullOrEmpty(Public.MobilKullaniciYeniSiparisEkledimiMesaj))
            {
                SagAltUyari uyari = new SagAltUyari();
                uyari.Mesaj = Public.MobilKullaniciYeniSiparisEkledimiMesaj;
                // The message is cleared before the alert opens, so each message shows on one tick
                // only.
                Public.MobilKullaniciYeniSiparisEkledimiMesaj = "";
                uyari.Show();
            }
            if (Public.MobilKullaniciSiparisEklerseSesliUyari)
            {
                // The bool is reset before the sound plays, so several orders that arrive between
                // two ticks produce a single sound.
                Public.MobilKullaniciSiparisEklerseSesliUyari = false;
                System.Media.SystemSounds.Exclamation.Play();
            }
        }
    }
}
