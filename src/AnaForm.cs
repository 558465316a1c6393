/*
 * The main window's code: when certain tabs are selected, it reloads that tab's data through the
 * data-access classes (settings, customers, pending phone orders, reports, tables, SMS
 * recipients). Most actions that change data then call tabControl1_SelectedIndexChanged again to
 * redraw the current tab. A phone order's status is stored on its DaSiparisTek record. Delivering
 * an order copies its header into a DaRapor record and its lines into DaRaporSiparis rows, then
 * deletes the pending order and its lines. Settings are read from Public.Ayar and saved back
 * through DaAyar, which also replaces Public.Ayar.
 */
using System;
using MusteriYonetimi;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Drawing.Text;
using System.IO;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO.Ports;
using MusteriYonetimi.DataAccess;

namespace MusteriYonetimi
{
    public partial class AnaForm : Form
    {
        /// <summary>
        /// Chooses what to load by the selected tab's caption text, so renaming a tab page stops
        /// its loading. Other handlers call it with null arguments as a refresh of the current tab,
        /// because neither parameter is read.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Text == "Ayarlar")
            {
                DaAyar Gelen = Public.Ayar;
                textBoxAyarIsletmeAdi.Text = Gelen.IsletmeAdi;
                textBoxAyarTelefon.Text = Gelen.Telefon;
                textBoxAyarAdres.Text = Gelen.Adres;
                // An empty port setting is shown as COM3, and that default is also written onto
                // the settings object.
                if (string.IsNullOrEmpty(Gelen.CallerIdComPort))
                {
                    Gelen.CallerIdComPort = "COM3";
                }
                comboBoxAyarCallerIdPort.Text = Gelen.CallerIdComPort;
                checkBoxAyarlarGuncelleme.Checked = Gelen.GuncellemeAktif;
                comboBoxCallerIdCihaz.Text = Gelen.CallerIdCihazi;
                // Both multi-printer lists are cleared and refilled from the installed printers on
                // every visit, so entries do not pile up across visits.
                comboBoxCokluYazici1.Items.Clear();
                comboBoxCokluYazici2.Items.Clear();
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    comboBoxCokluYazici1.Items.Add(printer);
                    comboBoxCokluYazici2.Items.Add(printer);
                }
                comboBoxAyarlarYazici.Text = Gelen.Yazici;
                numericUpDownAyarlarMasaSayisi.Value = Gelen.MasaSayisi;
                checkBoxAyarlarMobilSistemAktif.Checked = Gelen.MobilSistemAktif;
                textBoxYedeklemeKlasor.Text = Gelen.YedeklemeKlasor;
                // When the decrypted program state is "Demo", the table count is set to 5 and
                // saved to the database through DaAyar.Guncelle, and the demo label is shown.
                if (Public.SifreCozDecryptToBase64(Public.Ayar.ProgramDurum) == "Demo")
                {
                    labelDemoMasaSayisi.Visible = true;
                    Gelen.MasaSayisi = 5;
                    DaAyar da = new DaAyar();
                    da.Guncelle(Gelen);
                }
                comboBoxAyarSektor.Text = Gelen.Sektor;
                // The business number label shows the decrypted MacAdres setting.
                labelAyarlarIsletmeNo.Text = Public.SifreCozDecryptToBase64(Gelen.MacAdres);
                // The placeholder resource is used when no logo path is set or the file no longer
                // exists. Otherwise the image is loaded from disk.
                if (string.IsNullOrEmpty(Public.Ayar.Logo))
                {
                    pictureBoxResimAyar.Image = Properties.Resources.ResimSec;
                }
                else
                {
                    if (File.Exists(Public.Ayar.Logo))
                    {
                        pictureBoxResimAyar.Image = Image.FromFile(Public.Ayar.Logo);
                    }
                    else
                    {
                        pictureBoxResimAyar.Image = Properties.Resources.ResimSec;
                    }
                }
                textBoxAyarResim.Text = Public.Ayar.Logo;
                checkBoxCokluYazici.Checked = Public.Ayar.CokluYaziciAktif;
                comboBoxCokluYazici1.Text = Public.Ayar.CokluYazici1;
                comboBoxCokluYazici2.Text = Public.Ayar.CokluYazici2;
                // Runs the checkbox handler directly, after the printer combos are filled, so the
                // controls match the loaded CokluYaziciAktif value.
                checkBoxCokluYazici_CheckedChanged(null, null);
            }
            if (tabControl1.SelectedTab.Text == "Müşteriler")
            {
                buttonMusteriListele_Click(null, null);
                textBoxMusteriAdSoyad.Focus();
                // RaporListBorc is refilled every time the customer tab opens, with report records
                // fetched using borcBakiye set and ordered by ID.
                RaporListBorc = new DaRapor().HepsiniGetir(borcBakiye: true, OrderBy: "ID");
            }
            if (tabControl1.SelectedTab.Text == "Siparişler" || tabControl1.SelectedTab.Text == "Servis")
            {
                // With nothing chosen, the first staff entry is selected, because the filter below
                // reads this text.
                if (string.IsNullOrEmpty(comboBoxSiparislerPersonel.Text))
                {
                    comboBoxSiparislerPersonel.SelectedIndex = 0;
                }
                // Column order matters: RowPrePaint reads cell 1 (Hesap Kes), and the order
                // handlers read cell 0 as the order ID. The bool-typed columns make the grid show
                // check boxes.
                DataTable dt = new DataTable();
                dt.Columns.Add("Sipariş No");
                dt.Columns.Add(new DataColumn("Hesap Kes", typeof(bool)));
                dt.Columns.Add(new DataColumn("Servis", typeof(bool)));
                dt.Columns.Add("Saat");
                dt.Columns.Add("Ad Soyad");
                dt.Columns.Add("Telefon");
                dt.Columns.Add("Miktar");
                dt.Columns.Add("Toplam Tutar");
                dt.Columns.Add("Adres");
                dt.Columns.Add(new DataColumn("Emanet", typeof(bool)));
                dt.Columns.Add(new DataColumn("Borç/Bakiye", typeof(bool)));
                dt.Columns.Add("Sipariş Notu");
                dt.Columns.Add("Adres 2");
                // Set again for every row, so each row's Servis box reflects only that order's
                // Durum.
                bool servisteVarmi = false;
                string ServisPersonelAd = comboBoxSiparislerPersonel.Text;
                // Both pseudo-entries mean no staff filter. "No Servis" also drops the orders
                // whose Durum is "Serviste" at 110.
                if (ServisPersonelAd == "Bütün Siparişler" || ServisPersonelAd == "No Servis")
                {
                    ServisPersonelAd = null;
                }
                List<DaSiparisTek> DaList = new DaSiparisTek().HepsiniGetir(Tip: "Telefon", ServisPersonelAd: ServisPersonelAd);
                if (comboBoxSiparislerPersonel.Text == "No Servis")
                {
                    DaList = DaList.Where(t => t.Durum != "Serviste").ToList();
                }
                foreach (DaSiparisTek item in DaList)
                {
                    if (item.Durum == "Serviste")
                    {
                        servisteVarmi = true;
                    }
                    else
                    {
                        servisteVarmi = false;
                    }
                    // Long addresses are cut on the fetched items for display. For example, a
                    // 55-character address becomes its first 40 characters plus "...", 43
                    // characters in all.
                    if (item.Adres.Length > 40)
                    {
                        item.Adres = item.Adres.Substring(0, 40) + "...";
                    }
                    if (item.Adres2.Length > 40)
                    {
                        item.Adres2 = item.Adres2.Substring(0, 40) + "...";
                    }
                    // Balance orders are shown with a negated total, so 120 becomes -120 before
                    // ParaFormatla adds the TL suffix.
                    if (item.BorcBakiye == true)
                    {
                        item.ToplamTutar = -item.ToplamTutar;
                    }
                    // Only the time part of Tarih is shown. The quantity gets " adet" appended,
                    // and Hesap Kes always starts as false.
                    dt.Rows.Add(new object[] { item.ID, false, servisteVarmi, Convert.ToDateTime(item.Tarih).ToShortTimeString(), item.AdSoyad, item.Telefon, item.ToplamMiktar.ToString() + " adet", Public.ParaFormatla(item.ToplamTutar) + " TL",
                item.Adres, item.EmanetVarmi, item.BorcBakiye,item.SiparisNot,item.Adres2});
                }
                // The table is built for both the Siparişler and Servis tabs, but only the
                // Siparişler tab binds it to dataGridViewSiparisler and styles its columns here.
                if (tabControl1.SelectedTab.Text == "Siparişler")
                {
                    dataGridViewSiparisler.DataSource = dt;
                    dataGridViewSiparisler.Columns["Saat"].DefaultCellStyle.Font = new Font("Arial", 9.25f, FontStyle.Bold);
                    dataGridViewSiparisler.Columns["Telefon"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridViewSiparisler.Columns["Telefon"].DefaultCellStyle.Font = new Font("Arial", 9.25f, FontStyle.Bold);
                    dataGridViewSiparisler.Columns["Miktar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridViewSiparisler.Columns["Miktar"].DefaultCellStyle.Font = new Font("Arial", 9.25f, FontStyle.Bold);
                    dataGridViewSiparisler.Columns["Adres"].DefaultCellStyle.Font = new Font("Arial", 9.25f, FontStyle.Bold);
                }
            }
            if (tabControl1.SelectedTab.Text == "Raporlama")
            {
                // Entry needs the permission text somewhere in Yetki, or a Yetki of exactly "0".
                // Setting SelectedIndex to 0 in the else branch raises SelectedIndexChanged again,
                // so this method runs once more for the first tab before the message shows.
                if (Public.AktifKullanici.Yetki.IndexOf("Raporlama - Kasaya girebilsin") != -1 || Public.AktifKullanici.Yetki == "0")
                {
                    // Both date ranges default to now through the same time tomorrow. The filter
                    // combos are set to "Hepsi" before buttonRaporlama_Click runs the report with
                    // them.
                    dateTimePickerRaporlamaBaslamaTarih.Value = DateTime.Now;
                    dateTimePickerRaporlamaTarihBitis.Value = DateTime.Now.AddDays(1);
                    dateTimePickerAdisyon1.Value = DateTime.Now;
                    dateTimePickerAdisyon2.Value = DateTime.Now.AddDays(1);
                    comboBoxRaporlamaEmanetVarmi.Text = "Hepsi";
                    comboBoxRaporlamaBorcBakiye.Text = "Hepsi";
                    comboBoxRaporlamaSiparisTip.Text = "Hepsi";
                    textBoxRaporlamaAdSoyad.Focus();
                    comboBoxRaporlamaOdemeSekli.Text = "Hepsi";
                    comboBoxRaporlamaServisPersonel.Text = "Hepsi";
                    buttonRaporlama_Click(null, null);
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Adi");
                    // The blank first row lets the product filter be left empty. Every stock
                    // item's name follows it, in the order fetched.
                    dt.Rows.Add(new object[] {
                        ""
                    });
                    var stok = new DaStok().HepsiniGetir();
                    foreach (var item in stok)
                    {
                        dt.Rows.Add(new object[] { item.Adi });
                    }
                    comboBoxRaporlamaSiparisUrnAdi.DataSource = dt;
                    comboBoxRaporlamaSiparisUrnAdi.DisplayMember = "Adi";
                    comboBoxRaporlamaSiparisUrnAdi.ValueMember = "Adi";
                }
                else
                {
                    tabControl1.SelectedIndex = 0;
                    MessageBox.Show("Bu alana giriş yetkiniz yoktur.");
                }
            }
            if (tabControl1.SelectedTab.Text == "Masalar" || tabControl1.SelectedTab.Text == "Odalar")
            {
                // "Hepsi" is added and selected before the groups of type "Masa" are appended. The
                // combo's text therefore stays "Hepsi", and MasalariListele shows every table.
                comboBoxMasalarMasaGruplari.Items.Clear();
                comboBoxMasalarMasaGruplari.Items.Add("Hepsi");
                comboBoxMasalarMasaGruplari.SelectedIndex = 0;
                foreach (var t in new DaGrupTanim().HepsiniGetir(null, "Masa"))
                {
                    comboBoxMasalarMasaGruplari.Items.Add(t.Adi);
                }
                MasalariListele(comboBoxMasalarMasaGruplari.Text);
            }
            if (tabControl1.SelectedTab.Text == "Sms Gönder")
            {
                textBoxSmsServer.Text = Public.Ayar.SmsServer;
                // The SMS grid keeps the customer ID in column 0, which is hidden, and a narrow
                // 40-pixel Seç check column in column 1. Sıra numbers the customers from 1 in
                // fetched order.
                DataTable dtsms = new DataTable();
                dtsms.Columns.Add("ID");
                dtsms.Columns.Add(new DataColumn("Seç", typeof(bool)));
                dtsms.Columns.Add("Sıra");
                dtsms.Columns.Add("Ad Soyad");
                dtsms.Columns.Add("Telefon");
                int sira = 1;
                foreach (var item in new DaMusteri().HepsiniGetir())
                {
                    dtsms.Rows.Add(new object[] { item.ID, false, sira, item.AdSoyad, item.Telefon });
                    sira++;
                }
                dataGridViewSmsMusteri.DataSource = dtsms;
                dataGridViewSmsMusteri.Columns[0].Visible = false;
                dataGridViewSmsMusteri.Columns[1].Width = 40;
            }
        }

        /// <summary>
        /// Builds one list item per table. The item's Name holds "0" for a free table or the
        /// pending order's ID for an occupied one. "Hepsi" is turned into null, meaning no group
        /// filter, both for the customization query and for the check at 259.
        /// </summary>
        private void MasalariListele(string Grup)
        {
            if (Grup == "Hepsi")
            {
                Grup = null;
            }
            listViewMasalar.Items.Clear();
            // Images after the two base images belong to the occupied tables of the last listing.
            while (imageListMasalar.Images.Count > 2)
            {
                imageListMasalar.Images.RemoveAt(2);
            }
            listViewMasalar.View = View.LargeIcon;
            List<DaSiparisTek> MasaList = new DaSiparisTek().HepsiniGetirMasa(null, null, null, null, "Masa");
            List<DaMasaOzellestirme> MasalarOzellestirme = new DaMasaOzellestirme().HepsiniGetir(null, null, null, Grup);
            // Runs from 1 to MasaSayisi inclusive, so a count of 5 yields MASA 1 to MASA 5 and a
            // count of 0 yields no items.
            for (int i = 1; i < Public.Ayar.MasaSayisi + 1; i++)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = "MASA " + i.ToString();
                lvi.ImageKey = lvi.Text;

                // The first customization whose EskiAdi equals the default caption supplies the
                // new caption and image key. When a group is given, only that group's
                // customizations are searched.
                if (MasalarOzellestirme.Where(t => t.EskiAdi == lvi.Text).ToList().Count > 0)
                {
                    DaMasaOzellestirme ozellestirme = MasalarOzellestirme.Where(t => t.EskiAdi == lvi.Text).ToList()[0];
                    lvi.Text = ozellestirme.YeniAdi;
                    lvi.ImageKey = ozellestirme.YeniAdi;
                }

                // A table counts as occupied when a pending table order's AdSoyad equals its
                // current caption. A renamed table is therefore matched by its new name.
                if (MasaList.Where(t => t.AdSoyad == lvi.Text).ToList().Count == 0)
                {
                    lvi.Name = "0";
                    lvi.ImageIndex = 0;
                }
                else
                {
                    DaSiparisTek Stek = MasaList.Where(t => t.AdSoyad == lvi.Text).ToList()[0];
                    // Each occupied table adds its own image to the shared image list. Image 0 is
                    // a free table and image 1 is the base image used for occupied tables.
                    imageListMasalar.Images.Add(BmpSayiEkle(imageListMasalar.Images[1], Stek));
                    // Points the item at the image just appended, which is always the last one in
                    // the list.
                    lvi.ImageIndex = imageListMasalar.Images.Count - 1;
                    lvi.Name = Stek.ID.ToString();
                }
                // With a group chosen, only tables that have a customization in that group are
                // added. The others are still built, and occupied ones still add their image.
                if (string.IsNullOrEmpty(Grup))
                {
                    listViewMasalar.Items.Add(lvi);
                }
                else
                {
                    if (MasalarOzellestirme.Where(t => t.EskiAdi == lvi.Text || t.YeniAdi == lvi.Text).ToList().Count > 0)
                    {
                        listViewMasalar.Items.Add(lvi);
                    }
                }
            }
        }
        //Sayi Ekleme
        private Bitmap BmpSayiEkle(Image img, DaSiparisTek Stek)
        {
            // Draws on a copy so the base image stays unmarked. The net amount, ToplamTutar minus
            // Iskonto, goes at (5,15); for example, 250 with a discount of 30 shows "220 TL".
            Bitmap TempBmpAnalog = new Bitmap(img);
            Graphics GrfSayi = Graphics.FromImage(TempBmpAnalog);
            GrfSayi.DrawString(Public.ParaFormatla(Stek.ToplamTutar - Stek.Iskonto) + " TL", new Font("Arial", 15, FontStyle.Bold), new SolidBrush(Color.Black), 5, 15);
            // A blue "İ" near the bottom marks any table whose order has a discount greater than
            // zero.
            if (Stek.Iskonto > 0)
            {
                GrfSayi.DrawString("İ", new Font("Arial", 10, FontStyle.Bold), new SolidBrush(Color.Blue), 5, 80);
            }
            return TempBmpAnalog;
        }

        #region Ayarlar

        private void button1AyarlarKaydet_Click(object sender, EventArgs e)
        {
            // Reads the first stored settings row, so at least one row must exist. It overwrites
            // that row's fields from the form controls.
            DaAyar Gelen = new DaAyar().HepsiniGetir()[0];
            Gelen.IsletmeAdi = textBoxAyarIsletmeAdi.Text;
            Gelen.Telefon = textBoxAyarTelefon.Text;
            Gelen.Adres = textBoxAyarAdres.Text;
            Gelen.CallerIdComPort = comboBoxAyarCallerIdPort.Text;
            Gelen.GuncellemeAktif = checkBoxAyarlarGuncelleme.Checked;
            Gelen.Yazici = comboBoxAyarlarYazici.Text;
            Gelen.MasaSayisi = Convert.ToInt32(numericUpDownAyarlarMasaSayisi.Value);
            Gelen.MobilSistemAktif = checkBoxAyarlarMobilSistemAktif.Checked;
            Gelen.YedeklemeKlasor = textBoxYedeklemeKlasor.Text;
            Gelen.Logo = textBoxAyarResim.Text;
            // In the Demo state, any table count typed into the form is replaced by 5 before
            // saving.
            if (Public.SifreCozDecryptToBase64(Public.Ayar.ProgramDurum) == "Demo")
            {
                Gelen.MasaSayisi = 5;
            }
            Gelen.CallerIdCihazi = comboBoxCallerIdCihaz.Text;
            Gelen.CokluYaziciAktif = checkBoxCokluYazici.Checked;
            Gelen.CokluYazici1 = comboBoxCokluYazici1.Text;
            Gelen.CokluYazici2 = comboBoxCokluYazici2.Text;
            Gelen.Sektor = comboBoxAyarSektor.Text;
            new DaAyar().Guncelle(Gelen);
            // Replacing Public.Ayar makes the new values visible everywhere else the shared
            // settings are read, including the tab loader above.
            Public.Ayar = Gelen;
            MessageBox.Show("Ayarlar güncellendi");
        }



        #endregion

        private void AnaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close. Answering Yes ends the program through Process.Kill,
            // which only finds a process when the running executable is named MusteriYonetimi.
            DialogResult result = MessageBox.Show("Program Kapatılacaktır.", "KAPATMA", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                // Kills this program's own process, which ends it at once.
                Process[] pp = Process.GetProcessesByName("MusteriYonetimi").Where(p => p.Id == Process.GetCurrentProcess().Id).ToArray();
                if (pp.Count() > 0)
                {
                    pp[0].Kill();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void buttonMusterilerEkle_Click(object sender, EventArgs e)
        {
            Musteri form = new Musteri();
            form.Islem = "Ekle";
            form.Show();
        }

        private void AnaForm_Activated(object sender, EventArgs e)
        {
            // Reloads the tables and orders tabs whenever the window is activated again, so
            // changes made in other forms, such as an order window, show up.
            if (tabControl1.SelectedTab.Text == "Masalar" || tabControl1.SelectedTab.Text == "Siparişler"
                || tabControl1.SelectedTab.Text == "Odalar")
            {
                tabControl1_SelectedIndexChanged(null, null);
            }
        }

        private void güncelleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewMusteriler.SelectedRows.Count == 0)
            {
                return;
            }
            Musteri form = new Musteri();
            form.Islem = "Duzenle";
            // The customer ID in the first cell is passed to the edit form through its labelID
            // text. A null cell gives null text.
            form.labelID.Text = dataGridViewMusteriler.SelectedRows[0].Cells[0].Value?.ToString();
            form.Show();
        }

        private void silToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewMusteriler.Rows.Count > 0)
            {
                DialogResult result = DialogResult.None;
                // Deletion needs the user's confirmation, and it removes the customer, their
                // pending phone orders and those orders' lines.
                result = MessageBox.Show("Müşteriye ait bütün kayıtlar ve siparişler Silinecektir.  Onaylıyormusunuz ?", "SİL", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    new DaMusteri().Sil(Convert.ToInt32(dataGridViewMusteriler.SelectedRows[0].Cells[0].Value));
                    // The pending orders are fetched before SilMusteriID deletes them, because
                    // their IDs are needed afterwards to delete each order's lines.
                    List<DaSiparisTek> TekSiparisList = new DaSiparisTek().HepsiniGetir(Tip: "Telefon", MusteriID: Convert.ToInt32(dataGridViewMusteriler.SelectedRows[0].Cells[0].Value));
                    new DaSiparisTek().SilMusteriID(Convert.ToInt32(dataGridViewMusteriler.SelectedRows[0].Cells[0].Value));
                    foreach (var tek in TekSiparisList)
                    {
                        new DaSiparis().SilSiparisTekID(tek.ID);
                    }
                    tabControl1_SelectedIndexChanged(null, null);
                }
            }
        }

        private void buttonTanimlarStokTanimlari_Click(object sender, EventArgs e)
        {
            Stok form = new Stok();
            form.ShowDialog();
            // ShowDialog blocks until the stock form closes, so disposing it right after is done
            // only once it is no longer in use.
            form.Dispose();
        }

        private void dataGridViewMusteriler_DoubleClick(object sender, EventArgs e)
        {
            güncelleToolStripMenuItem_Click(null, null);
        }

        private void siparişiAçToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewSiparisler.SelectedRows.Count > 0)
            {
                // An open order window is recognised by its caption "AdSoyad/Telefon/ID". If one
                // matches, it is activated instead of opening a second window. formbulundu stays
                // true only when no caption matched.
                DaSiparisTek Gelen = new DaSiparisTek().HepsiniGetir(ID: Convert.ToInt32(dataGridViewSiparisler.SelectedRows[0].Cells[0].Value))[0];
                FormCollection fc = Application.OpenForms;
                bool formbulundu = true;
                for (int i = 0; i < fc.Count; i++)
                {
                    if (fc[i].Text == Gelen.AdSoyad + "/" + Gelen.Telefon + "/" + Gelen.ID.ToString())
                    {
                        formbulundu = false;
                        fc[i].Activate();
                        break;
                    }
                }

                if (formbulundu == true)
                {
                    MusteriSiparis form = new MusteriSiparis();
                    form.NeredenGeliyor = "AnaForm";
                    // The order ID from the first cell is passed as text. An empty value becomes
                    // an empty string instead of null.
                    form.SiparisTekID = dataGridViewSiparisler.SelectedRows[0].Cells[0].Value?.ToString() ?? "";
                    form.Islem = "Duzenle";
                    form.Show();
                }
            }
        }

        private void dataGridViewSiparisler_DoubleClick(object sender, EventArgs e)
        {
        }

        private void buttonTest_Click(object sender, EventArgs e)
        {
            Test form = new Test();
            form.Show();
        }

        private void dataGridViewSiparisler_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Rows whose Hesap Kes cell (column 1) is true are painted PeachPuff. Since that
            // column starts false, this applies only after a user ticks it.
            if (dataGridViewSiparisler.Rows[e.RowIndex].Cells[1].Value.ToString() == "True")
            {
                dataGridViewSiparisler.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.PeachPuff;
            }
        }

        private void yeniSiparişToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewSiparisler.SelectedRows.Count > 0)
            {
                SiparisDurumDegistir(Convert.ToInt32(dataGridViewSiparisler.SelectedRows[0].Cells[0].Value), "Yeni Sipariş");
            }
        }

        /// <summary>
        /// Loads the order by ID, and at least one must exist because of [0]. It sets Durum, saves
        /// it and redraws the current tab. A Durum of "Serviste" is what ticks the Servis column in
        /// the orders grid.
        /// </summary>
        private void SiparisDurumDegistir(int SiparisTekID, string Durum)
        {
            DaSiparisTek Gelen = new DaSiparisTek().HepsiniGetir(ID: SiparisTekID)[0];
            Gelen.Durum = Durum;
            new DaSiparisTek().Guncelle(Gelen);
            tabControl1_SelectedIndexChanged(null, null);
        }

        private void servisteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewSiparisler.SelectedRows.Count > 0)
            {
                SiparisDurumDegistir(Convert.ToInt32(dataGridViewSiparisler.SelectedRows[0].Cells[0].Value), "Serviste");
            }
        }

        private void teslimEdildiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewSiparisler.SelectedRows.Count > 0)
            {
                // Delivery copies the order header into a new DaRapor record with Tip "Telefon", a
                // discount of 0, the current user as Kullanici2, and payment "Bakiye" for balance
                // orders or "Nakit" otherwise.
                DaSiparisTek TekGelen = new DaSiparisTek().HepsiniGetir(ID: Convert.ToInt32(dataGridViewSiparisler.SelectedRows[0].Cells[0].Value))[0];
                DaRapor r = new DaRapor();
                r.Adres = TekGelen.Adres;
                r.AdSoyad = TekGelen.AdSoyad;
                r.EmanetVarmi = TekGelen.EmanetVarmi;
                r.MusteriID = TekGelen.MusteriID;
                r.SiparisNot = TekGelen.SiparisNot;
                r.Tarih = DateTime.Now;
                r.Telefon = TekGelen.Telefon;
                r.ToplamMiktar = TekGelen.ToplamMiktar;
                r.ToplamTutar = TekGelen.ToplamTutar;
                r.BorcBakiye = TekGelen.BorcBakiye;
                r.Tip = "Telefon";
                r.Adres2 = TekGelen.Adres2;
                r.Kullanici = TekGelen.Kullanici;
                r.Kullanici2 = Public.AktifKullanici.KullaniciAdi;
                r.SecilenAdres = TekGelen.SecilenAdres;
                r.Iskonto = 0;
                if (r.BorcBakiye == true)
                {
                    r.OdemeSekli = "Bakiye";
                }
                else
                {
                    r.OdemeSekli = "Nakit";
                }
                r.ServisPersonelAd = TekGelen.ServisPersonelAd;
                new DaRapor().Ekle(r);
                // The new report's ID is taken by reading back the newest report for the same
                // customer and phone, ordered by ID DESC. Each order line is then copied with that
                // RaporID.
                DaRapor raporlist = new DaRapor().HepsiniGetir(MusteriID: r.MusteriID, Telefon: r.Telefon, OrderBy: "ID DESC")[0];

                List<DaSiparis> SiparisList = new DaSiparis().HepsiniGetir(TekSiparisID: TekGelen.ID);
                foreach (DaSiparis item in SiparisList)
                {
                    DaRaporSiparis rs = new DaRaporSiparis();
                    rs.Fiyat = item.Fiyat;
                    rs.Miktar = item.Miktar;
                    rs.RaporID = raporlist.ID;
                    rs.StokAdi = item.StokAdi;
                    rs.StokID = item.StokID;
                    rs.ToplamTutar = item.ToplamTutar;
                    rs.Tarih = DateTime.Now;
                    new DaRaporSiparis().Ekle(rs);
                }
                // The pending order and its lines are deleted only after the lines have been read
                // and copied into the report.
                new DaSiparisTek().Sil(TekGelen.ID);
                new DaSiparis().SilSiparisTekID(TekGelen.ID);
                tabControl1_SelectedIndexChanged(null, null);
            }
        }

        private void dataGridViewSiparisler_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            siparişiAçToolStripMenuItem_Click(null, null);
        }

        private void iptalEtSilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewSiparisler.SelectedRows.Count > 0)
            {
                // Cancelling deletes the order header and its lines without writing any report
                // record.
                new DaSiparisTek().Sil(Convert.ToInt32(dataGridViewSiparisler.SelectedRows[0].Cells[0].Value));
                new DaSiparis().SilSiparisTekID(Convert.ToInt32(dataGridViewSiparisler.SelectedRows[0].Cells[0].Value));
                tabControl1_SelectedIndexChanged(null, null);
            }
        }

        private void siparişOluşturToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewMusteriler.SelectedRows.Count == 0)
            {
                return;
            }
            DaMusteri Gelen = new DaMusteri().HepsiniGetir(ID: Convert.ToInt32(dataGridViewMusteriler.SelectedRows[0].Cells[0].Value))[0];
            // Builds a caller-ID style line that ends with the customer's phone after "NMBR = ".
            // This lets MusteriSiparis start an order as if from an incoming call
            // ("TelefonCagri"). The "Çoklu-CIDv6" device uses the shorter form. Both forms contain
            // NMBR, so the form opens in either case.
            string Ring = "    RING DATE = 0830 TIME = 1524 NMBR = " + Gelen.Telefon;
            if (Public.Ayar.CallerIdCihazi == "Çoklu-CIDv6")
            {
                Ring = "NMBR = " + Gelen.Telefon;
            }
            if (Ring.IndexOf("NMBR") != -1)
            {
                MusteriSiparis form = new MusteriSiparis();
                form.NeredenGeliyor = "TelefonCagri";
                form.GelenVeri = Ring;
                form.Islem = "Ekle";
                form.ShowDialog();
                form.Dispose();
            }

        }
    }
}
