/*
 * Event handlers of the main form cover several things: a periodic timer that backs up the
 * database, checks for updates and refreshes license state; opening settings and license dialogs;
 * sales reports with optional grouping by product and printing; caller-ID and manual order entry;
 * bulk closing of orders; SMS sending to selected customers; and deletion of report rows. Most
 * settings live in the shared Public.Ayar object and are persisted through DaAyar.Guncelle after
 * each change. The grouped sales report fills the YeniListe field, and the receipt print handler
 * later reads that same list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using MusteriYonetimi.DataAccess;

namespace MusteriYonetimi
{
    public partial class AnaForm : Form
    {
      
             #region -- TEPE CUBUK ÖZEL AYARLAR ---
        /// <summary>
        /// Runs three independent steps on every tick: database backup, update notice and license
        /// upkeep, in that order; a failure such as an unreachable backup folder or a bad date
        /// string throws out of the handler before the later steps run.
        /// </summary>
        private void timer10Dakika_Tick(object sender, EventArgs e)
        {
            #region --AUTO YEDEK--
            
            // Backup happens only when the configured folder exists and is not the working
            // directory itself, since copying Data.mdb onto itself would target the same file;
            // "Data.mdb" is resolved relative to the current directory and any earlier backup is
            // overwritten.
            if (Directory.Exists (Public.Ayar.YedeklemeKlasor))
            {
                if (Public.Ayar.YedeklemeKlasor!=Directory.GetCurrentDirectory())
                {
                    File.Copy("Data.mdb", Public.Ayar.YedeklemeKlasor + "/Data.mdb", true);
                }
                
            }
            #endregion
            
              #region ---VERSİYON UPDATE----
            // Once an update is found, GuncellemeAktif is set and saved, so later ticks skip the
            // version check entirely while the flag stays true.
            if (Public.Ayar.YeniSurumOldugundaUyar && !Public.Ayar.GuncellemeAktif)
            {
                if (Public.VersiyonGuncellemeKontrol() == true)
                {
                    panelGuncelleme.Visible = true;
                    Public.Ayar.GuncellemeAktif = true;
                    DaAyar da = new DaAyar();
                    da.Guncelle(Public.Ayar);
                }
            }
            #endregion

              #region --DEMO

            // ProgramDurum is stored encrypted and is decrypted before comparing; in demo state
            // the reminder box appears on every tick and no license query is made.
            if (Public.SifreCozDecryptToBase64(Public.Ayar.ProgramDurum) == "Demo")
            {
                MessageBox.Show("Şu an programınız demodur.Lütfen Yeni Lisans satın alınız veya Lisansınızı Yenileyiniz");
            }
            else
            {
                // An empty start date means the license dates have never been fetched, so the
                // server is queried right away instead of waiting for the daily re-check.
                if (Public.Ayar.LisansBaslamaTarih == null || Public.Ayar.LisansBaslamaTarih == "")
                {
                    // The reply is split on each of the characters '<', 'b', 'r' and '>', so one
                    // "<br>" separator produces three empty entries; for "YES<br>A<br>B" the parts
                    // are YES at 0, A at 4 and B at 8, which is why fields are read at indexes 4
                    // and 8.
                    string[] receivedSite = Public.HttpGet("http://lisans.example/PlayStationLisans.aspx?LisansNo=" + Public.SifreCozDecryptToBase64(Public.Ayar.LisansKodu) + "&Mac=" + Public.MacAdres() + "&CafeAdi=" + Public.Ayar.IsletmeAdi + "&Islem=Sorgula2").Split("<br>".ToCharArray());
                    if (receivedSite[0] == "YES")
                    {
                        // Start, end and last-check dates are stored encrypted with
                        // SifreleBRAVAVIO and must be read back with SifreCozBRAVAVIO before
                        // Convert.ToDateTime.
                        Public.Ayar.LisansBaslamaTarih = Public.SifreleBRAVAVIO(receivedSite[4]);
                        Public.Ayar.LisansBitisTarih = Public.SifreleBRAVAVIO(receivedSite[8]);
                        // Recording the current time as the last check sets the reference point
                        // the else branch measures elapsed time from.
                        Public.Ayar.LisansKonrolTarih = Public.SifreleBRAVAVIO(Public.TarihSaatGetirFormatla(null));
                        var da = new DaAyar();
                        da.Guncelle(Public.Ayar);
                    }

                }
                else
                {
                    // Decides whether to query the server again from the time elapsed since the
                    // stored last-check date; the stored value must decrypt to a parseable date or
                    // Convert.ToDateTime throws.
                    DateTime tarih1 = Convert.ToDateTime(Public.SifreCozBRAVAVIO(Public.Ayar.LisansKonrolTarih));
                    DateTime tarih2 = DateTime.Now;

                    if ((tarih2 - tarih1).Hours > 23)
                    {
                        string[] receivedSite = Public.HttpGet("http://lisans.example/PlayStationLisans.aspx?LisansNo=" + Public.SifreCozDecryptToBase64(Public.Ayar.LisansKodu) + "&Mac=" + Public.MacAdres() + "&CafeAdi=" + Public.Ayar.IsletmeAdi + "&Islem=Sorgula2").Split("<br>".ToCharArray());
                        if (receivedSite[0] == "YES")
                        {
                            Public.Ayar.LisansBaslamaTarih = Public.SifreleBRAVAVIO(receivedSite[4]);
                            Public.Ayar.LisansBitisTarih = Public.SifreleBRAVAVIO(receivedSite[8]);
                            Public.Ayar.LisansKonrolTarih = Public.SifreleBRAVAVIO(Public.TarihSaatGetirFormatla(null));
                            var da = new DaAyar();
                            da.Guncelle(Public.Ayar);
                        }
                    }


                }
                // Switches the program back to demo once the decrypted end date has passed; the
                // state test compares encrypted text, so it relies on SifreleEncryptToBase64
                // giving the same output for the same input.
                if (Convert.ToDateTime(Public.SifreCozBRAVAVIO(Public.Ayar.LisansBitisTarih)) < DateTime.Now && Public.Ayar.ProgramDurum == Public.SifreleEncryptToBase64("LiSANSLANDI"))
                {
                    Public.Ayar.ProgramDurum = Public.SifreleEncryptToBase64("Demo");
                    var Da = new DaAyar();
                    Da.Guncelle(Public.Ayar);
                }
            }

            #endregion

        }
        
        /// <summary>
        /// Opens the order settings modally and disposes the dialog once it is closed.
        /// </summary>
        private void buttonSiparisAyarlari_Click(object sender, EventArgs e)
        {
            SiparisAyarlari frm = new SiparisAyarlari();
            frm.ShowDialog();
            frm.Dispose();
        }
        /// <summary>
        /// In demo mode any change to the table count is rejected by forcing the control's text
        /// back to "5"; setting the text re-raises this event, which then finds no further change
        /// only if MasaSayisi is also 5.
        /// </summary>
        private void numericUpDownAyarlarMasaSayisi_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownAyarlarMasaSayisi.Text != ""&&Public.Ayar.MasaSayisi!=Convert.ToInt32(numericUpDownAyarlarMasaSayisi.Text))
            {
                if (Public.SifreCozDecryptToBase64(Public.Ayar.ProgramDurum) == "Demo")
                {
                    numericUpDownAyarlarMasaSayisi.Text = "5";
                    return;
                }

            }

        }
        /// <summary>
        /// In demo mode opens the licensing dialog for a new purchase, with Kapatma set to "No";
        /// otherwise opens the license view page in the default browser using the decrypted stored
        /// MAC and license code.
        /// </summary>
        private void buttonLisansSatinal_Click(object sender, EventArgs e)
        {
            if (Public.SifreCozDecryptToBase64(Public.Ayar.ProgramDurum) == "Demo")
            {
                Lisanslama frm = new Lisanslama();
                frm.Islem = "YeniLisansAl";
                frm.Kapatma = "No";
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                Process.Start("http://www.lisans.example/LisansGoruntuleYazdir.aspx?Islem=Yazdir&Program=PlayStation&CafeNo=" + Public.SifreCozDecryptToBase64(Public.Ayar.MacAdres) + "&LisansKodu=" + Public.SifreCozDecryptToBase64(Public.Ayar.LisansKodu) + "");
            }
        }
        /// <summary>
        /// Clicking the table list closes any open form named "SagAltUyari", found by scanning
        /// Application.OpenForms.
        /// </summary>
        private void listViewMasalar_Click(object sender, EventArgs e)
        {
            FormCollection fc1 = Application.OpenForms;
            for (int i = 0; i < fc1.Count; i++)
            {

                if (fc1[i].Name == "SagAltUyari")
                {
                    fc1[i].Close();
                }
            }
        }

        #region -- RAPORLAMA -

      
        /// <summary>
        /// Switches the report area to the order grid, showing the print button and total quantity
        /// label while hiding list export, delete and debt controls.
        /// </summary>
        private void buttonAdisyonRaporla_Click(object sender, EventArgs e)
        {
            btnAdisyonYazdir.Visible = true;
            dataGridViewRaporlama.Visible = false;
            dataGridViewRaporlamaSiparis.Visible = true;

            buttonRaporlamaExceleAktar.Visible = false;
            buttonRaporlamaListeYazdir.Visible = false;
            labelRaporlamaSadeceTutar.Visible = false;
            labelRaporlamaToplamMiktar.Visible = true;
            labelRaporlamaToplamTutarBorc.Visible = false;
            buttonRaporlamaSecilenleriSil.Visible = false;
            // With the product checkbox ticked, rows are merged per product name before display;
            // otherwise each order line is shown as it comes back.
            if (checkBoxAdisyonRaporlaUrunAdi.Checked)
            {
                DataTable table = new DataTable();
                table.Columns.Add("ID");
                table.Columns.Add("Tarih");
                table.Columns.Add("Ürün Adı");
                table.Columns.Add("Miktar/Adet");
                table.Columns.Add("ToplamTutar");

                // The start date is moved back one day before querying, so the range begins a day
                // earlier than the picker shows.
                List<DaRaporSiparis> liste = new DaRaporSiparis().HepsiniGetir(null, null, null, null, comboBoxRaporlamaSiparisUrnAdi.Text, dateTimePickerAdisyon1.Value.AddDays(-1), dateTimePickerAdisyon2.Value);
                // YeniListe is a form field shared with the print handler, so it is cleared and
                // refilled only by this grouped branch.
                YeniListe.Clear();
                foreach (var item in liste)
                {
                    // The first row of each product name is kept as the group's entry, and later
                    // rows add their quantity and Fiyat × Miktar into it; for example 2 at 5 TL
                    // then 3 at 5 TL gives Miktar 5 and ToplamTutar 10 + 15 = 25, and the objects
                    // from liste themselves are changed.
                    if (YeniListe.Where(t=>t.StokAdi==item.StokAdi).ToList().Count==0)
                    {
                        YeniListe.Add(item);
                    }
                    else
                    {
                        YeniListe.Where(t => t.StokAdi == item.StokAdi).ToList()[0].Miktar += item.Miktar;
                        YeniListe.Where(t => t.StokAdi == item.StokAdi).ToList()[0].ToplamTutar += item.Fiyat * item.Miktar;
                    }
                }
                // Grand totals are summed from the merged entries, so they match the rows shown in
                // the grid.
                double toplam = 0;
                double toplamadet=0;
                foreach (var item in YeniListe)
                {
                    toplam += item.ToplamTutar;
                    toplamadet += item.Miktar;
                    table.Rows.Add(new object[] {item.ID,item.Tarih.ToShortDateString(),item.StokAdi, item.Miktar.ToString() + " adet", Public.ParaFormatla(item.ToplamTutar) + " TL" });
                }
                dataGridViewRaporlamaSiparis.DataSource = table;
                
                labelRaporlamaToplamTutar.Text = "Toplam Tutar:" + Public.ParaFormatla(toplam) + " TL";
                labelRaporlamaToplamMiktar.Text = "Toplam Adet:" + toplamadet.ToString() + "  adet";

                // The ID column is kept in the table for row colouring but hidden from view.
                dataGridViewRaporlamaSiparis.Columns[0].Visible = false;
            }
            else
            {
                DataTable table = new DataTable();
                table.Columns.Add("ID");
                table.Columns.Add("Tarih");
                table.Columns.Add("Adi");
                table.Columns.Add("Miktar");
                table.Columns.Add("Fiyat");
                table.Columns.Add("ToplamTutar");

                double toplamtutar = 0;
                double toplamadet = 0;
                // The ungrouped report uses the same one-day-earlier start date and adds the unit
                // price column.
                foreach (var item in new DaRaporSiparis().HepsiniGetir(null, null, null, null, comboBoxRaporlamaSiparisUrnAdi.Text, dateTimePickerAdisyon1.Value.AddDays(-1), dateTimePickerAdisyon2.Value))
                {
                    toplamtutar += item.ToplamTutar;
                    toplamadet += item.Miktar;
                    table.Rows.Add (new object[]{item.ID, item.Tarih.ToShortDateString(), item.StokAdi, item.Miktar.ToString() + " adet", Public.ParaFormatla(item.Fiyat) + " TL", Public.ParaFormatla(item.ToplamTutar) + " TL"});
                }
                dataGridViewRaporlamaSiparis.DataSource = table;
                labelRaporlamaToplamTutar.Text = "Toplam Tutar:" + Public.ParaFormatla(toplamtutar) + " TL";
                labelRaporlamaToplamMiktar.Text = "Toplam Adet:" + toplamadet.ToString() + "  adet";

                dataGridViewRaporlamaSiparis.Columns[0].Visible = false;
            }
           


           
           
        }

        /// <summary>
        /// Alternates row colours by ID parity rather than by row position: even IDs are silver and
        /// odd IDs white, so a non-numeric ID cell would make Convert.ToInt32 throw.
        /// </summary>
        private void dataGridViewRaporlamaSiparis_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (Convert.ToInt32(dataGridViewRaporlamaSiparis.Rows[e.RowIndex].Cells["ID"].Value) % 2 == 0)
            {
                dataGridViewRaporlamaSiparis.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Silver;
            }
            else
            {
                dataGridViewRaporlamaSiparis.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

       
        /// <summary>
        /// A caller with no earlier order opens a new order form seeded with "NMBR = " and the
        /// number; otherwise the form opens in edit mode for the first matching order. Both forms
        /// open non-modally.
        /// </summary>
        private void axCIDv51_OnCallerID(object sender, Axcidv5callerid.ICIDv5Events_OnCallerIDEvent e)
        {
            List<DaSiparisTek> List = new DaSiparisTek().HepsiniGetir(null, null, null, e.phoneNumber, null, null);
            if (List.Count == 0)
            {
                MusteriSiparis musterisiparis = new MusteriSiparis();
                musterisiparis.NeredenGeliyor = "TelefonCagri";
                musterisiparis.GelenVeri = "NMBR = " + e.phoneNumber;
                musterisiparis.Islem = "Ekle";
                musterisiparis.Show();
            }
            else
            {
                MusteriSiparis musterisiparis = new MusteriSiparis();
                musterisiparis.NeredenGeliyor = "AnaForm";
                musterisiparis.SiparisTekID = List[0].ID + "";
                musterisiparis.Islem = "Duzenle";
                musterisiparis.Show();
            }
            
        }
        #endregion

        #region UrunEkle

        /// <summary>
        /// The dialog result is not checked; File.Exists filters out an empty file name from a
        /// cancelled dialog before anything is copied.
        /// </summary>
        private void pictureBoxResimAyar_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog1 = new OpenFileDialog();
            dialog1.Filter = "Resim Dosyası |*.jpg";
            dialog1.Title = "Resim Seçiniz";
            dialog1.ShowDialog();
           
           
            pictureBoxResimAyar.ImageLocation = dialog1.FileName;
            if (File.Exists(dialog1.FileName))
            {
                // The picked image is copied into a "Resim" folder under the working directory,
                // and textBoxAyarResim receives the copy's full path rather than the original.
                string path = Path.Combine(Directory.GetCurrentDirectory(), "Resim");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // The copy gets a random numeric name; overwrite is enabled, so a repeated number
                // replaces the earlier file with that name.
                var rastgele = Public.RastgeleSayiOlustur(0, 5000000) + "" + ".jpg";
                File.Copy(dialog1.FileName, Path.Combine(path, rastgele), true);
                textBoxAyarResim.Text = Path.Combine(path, rastgele);
            }

        }
        #endregion

        #region SMS
        /// <summary>
        /// Opens a new order form as if a call came in, using the business's own configured phone
        /// number as the caller number.
        /// </summary>
        private void buttonElleSiparisEkle_Click(object sender, EventArgs e)
        {
            MusteriSiparis musterisiparis = new MusteriSiparis();
            musterisiparis.NeredenGeliyor = "TelefonCagri";
            musterisiparis.GelenVeri = "NMBR = " + Public.Ayar.Telefon;
            musterisiparis.Islem = "Ekle";
            musterisiparis.Show();
        }
        #endregion
        #region -- TOPLU HESAP KES -

        /// <summary>
        /// Runs the delivered-order menu handler Rows.Count + 2 times, for example 5 calls for 3
        /// grid rows; the count is re-read on each pass, so the limit shrinks if a call removes
        /// rows.
        /// </summary>
        private void buttonSiparislerHesaplariKapat_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = DialogResult.None;
            dialogResult = MessageBox.Show("BÜTÜN HESAPLAR KESİLECEKTİR? Onaylıyormusunuz ?", "TOPLU HESAP KES", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                for (int i = 0; i < dataGridViewSiparisler.Rows.Count + 2; i++)
                {
                    teslimEdildiToolStripMenuItem_Click(null, null);
                }
            }
        }

        #endregion

        #region --SMS AYAR
        /// <summary>
        /// Only the SMS server setting is copied from the form before the whole settings object is
        /// saved.
        /// </summary>
        private void buttonSmsAyarKaydet_Click(object sender, EventArgs e)
        {
            Public.Ayar.SmsServer = textBoxSmsServer.Text;
            var Da = new DaAyar();
            Da.Guncelle(Public.Ayar);
            MessageBox.Show("Ayarlar Güncellendi");
        }
        /// <summary>
        /// Sends the message to each ticked customer in the SMS grid, one HTTP request per
        /// recipient.
        /// </summary>
        private void buttonSmsgonder_Click(object sender, EventArgs e)
        {
            if (textBoxSmsMesaj.Text != "" && textBoxSmsMesaj.Text != null)
            {
                List<DaMusteri> liste = new List<DaMusteri>();
                // All customers are loaded once so that each ticked grid row can be matched to its
                // customer record by ID.
                List<DaMusteri> SmsListe = new DaMusteri().HepsiniGetir(null, null, null);
                DialogResult dialogResult = MessageBox.Show("Seçilenler sms gönderilecektir. Onaylıyormusunuz?.", "ONAY", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.Yes)
                {
                    foreach (DataGridViewRow row in dataGridViewSmsMusteri.Rows)
                    {
                        //Check if the checkbox is checked.
                        if (Convert.ToBoolean(row.Cells["Seç"].Value))
                        {
                            int MusteriID = Convert.ToInt32(row.Cells["ID"].Value);
                            liste.Add(SmsListe.Where(t => t.ID == MusteriID).ToList()[0]);
                        }
                    }

                    foreach (var item in liste)
                    {
                        // SmsServer must already hold a query string, since parameters are
                        // appended starting with "&"; the message is URL-escaped and spaces are
                        // stripped from the number.
                        string returnvalue = Public.HttpGet(Public.Ayar.SmsServer + "&message=" + Uri.EscapeDataString(textBoxSmsMesaj.Text) + "&numbers=" + item.Telefon.Replace(" ", ""));
                        // A reply containing "ID:" counts as delivered; Adres1 is reused as an
                        // in-memory status mark and is not saved here.
                        if (returnvalue.IndexOf("ID:") != -1)
                        {
                            item.Adres1 = "Gönderildi";
                        }
                        else
                        {
                            item.Adres1 = "Gönderilmedi";
                        }
                        // Waits half a second between sends on the UI thread, so 10 recipients
                        // block the form for about five seconds.
                        System.Threading.Thread.Sleep(500);
                    }

                  


                    // Reports how many recipients got the "Gönderildi" mark.
                    MessageBox.Show(liste.Where(t => t.Adres1 == "Gönderildi").ToList().Count + "" + " kişiye sms gönderildi");
                }
            }
            else
            {
                MessageBox.Show("Boş mesaj gönderilemez");
            }
        }  
            #endregion

        #region RAPORLAMA

        /// <summary>
        /// Changing the staff filter refreshes the view by rerunning the tab-change handler.
        /// </summary>
        private void comboBoxSiparislerPersonel_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControl1_SelectedIndexChanged(null, null);
        }
           #endregion

        #region -- RAPORLAMA SIL
        private void buttonRaporlamaSilSifirla_Click(object sender, EventArgs e)
        {
            
        }

      

        #region SEÇİLİLERİ SİL
        /// <summary>
        /// Deletes ticked report rows unless the matching RaporList entry has an open debt balance,
        /// then reloads the report whether or not the user confirmed.
        /// </summary>
        private void buttonRaporlamaSecilenleriSil_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = DialogResult.None;
            dialogResult = MessageBox.Show("SEÇİLİ RAPORLAR tamamen silinecektir? (BORÇLU OLMAYANLAR)  Onaylıyormusunuz ?", "SİL", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                foreach (DataGridViewRow row in dataGridViewRaporlama.Rows)
                {
                    // Appending "" turns the checkbox value into text, so a ticked box reads as
                    // "True" and an empty cell as "".
                    string Selected = row.Cells["Seç"].Value + "";
                    string IDSecili = row.Cells["ID"].Value + "";
                    var Secilen = RaporList.Where(t => t.ID.ToString() == IDSecili).ToList()[0];
                    if (!Secilen.BorcBakiye && Selected == "True")
                    {
                        new DaRapor().Sil(Secilen.ID);
                    }
                }
            }
            buttonRaporlama_Click(null, null);
        }
        #endregion
        #endregion

        /// <summary>
        /// Shows the multi-printer panel only while the checkbox is ticked.
        /// </summary>
        private void checkBoxCokluYazici_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCokluYazici.Checked)
            {
                panelCokluYazici.Visible = true;
            }
            else
            {
                panelCokluYazici.Visible = false;
            }
        }

        /// <summary>
        /// Opens the order dialog in bill-closing mode for the first selected table and disposes it
        /// when it closes.
        /// </summary>
        private void hesapKesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewMasalar.SelectedItems.Count > 0)
            {
                MasaSiparis Siparis = new MasaSiparis();
                Siparis.MasaAdi = listViewMasalar.SelectedItems[0].Text;
                Siparis.Islem = "HesapKes";
                Siparis.ShowDialog();
                Siparis.Dispose();
            }
        }

        /// <summary>
        /// Prints the last grouped report from YeniListe to the default printer on one page, titled
        /// "ADİSYON RAPOR".
        /// </summary>
        private void btnAdisyonYazdir_Click(object sender, EventArgs e)
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += (sender1, ev) =>
            {
                ev.Graphics.DrawString("ADİSYON RAPOR", new Font("Arial", 12), new SolidBrush(Color.Black), new RectangleF(0, 5, 200, 0));
                // Entries start at y = 40; each takes four 12-point-spaced lines plus a separator
                // and a 20 step, 68 units in all, so the second entry starts at 108.
                int y = 40;
                foreach (var item in YeniListe)
                {
                    ev.Graphics.DrawString(item.Tarih.ToShortDateString() + "", new Font("Arial", 8), new SolidBrush(Color.Black), new RectangleF(10, y, 200, 0));
                    y = y + 12;
                    ev.Graphics.DrawString(item.StokAdi + "", new Font("Arial", 8), new SolidBrush(Color.Black), new RectangleF(10, y, 200, 0));
                    y = y + 12;
                    ev.Graphics.DrawString(item.Miktar.ToString() + " adet", new Font("Arial", 8), new SolidBrush(Color.Black), new RectangleF(10, y, 200, 0));
                    y = y + 12;
                    ev.Graphics.DrawString(item.ToplamTutar.ToString() + " TL", new Font("Arial", 8), new SolidBrush(Color.Black), new RectangleF(10, y, 200, 0));
                    y = y + 12;
                    ev.Graphics.DrawString("-------------------------", new Font("Arial", 8), new SolidBrush(Color.Black), new RectangleF(10, y, 200, 0));
                    y = y + 20;
                }
          
                        };
            pd.Print();
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
