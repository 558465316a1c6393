/*
 * Shows four order-related switches from the single stored order-settings record and writes them
 * back. The Load handler copies the record's flags into the check boxes. KAYDET re-reads the
 * record, overwrites those four flags from the boxes, saves it through Guncelle and closes the
 * form, so closing the form any other way discards the edits. Both handlers take the first row
 * HepsiniGetir returns, so at least one settings row must exist; with none, the [0] index throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;

namespace MusteriYonetimi
{
    public class SiparisAyarlari : Form
    {
        public SiparisAyarlari()
        {
            InitializeComponent();
        }

        private void SiparisAyarlari_Load(object sender, EventArgs e)
        {
            DaSiparisAyar d = new DaSiparisAyar().HepsiniGetir()[0];
            checkBoxMasaHesapKesilinceFisYazdir.Checked = d.MasaHesapKesilinceFisYazdir;
            checkBoxMobilKullaniciSiparisEklerseYazdir.Checked = d.MobilKullaniciSiparisEklerseYazdir;
            checkBoxMobilKullaniciSiparisEklerseSagAltUyari.Checked = d.MobilKullaniciSiparisEklerseSagAltUyari;
            checkBoxMobilKullaniciSiparisEklerseSesliUyari.Checked = d.MobilKullaniciSiparisEklerseSesliUyari;
        }

        private void buttonKaydet_Click(object sender, EventArgs e)
        {
            // The record is read again rather than kept from Load, so any other fields it holds
            // are saved with their stored values.
            DaSiparisAyar d = new DaSiparisAyar().HepsiniGetir()[0];
            d.MasaHesapKesilinceFisYazdir = checkBoxMasaHesapKesilinceFisYazdir.Checked;
            d.MobilKullaniciSiparisEklerseYazdir = checkBoxMobilKullaniciSiparisEklerseYazdir.Checked;
            d.MobilKullaniciSiparisEklerseSagAltUyari = checkBoxMobilKullaniciSiparisEklerseSagAltUyari.Checked;
            d.MobilKullaniciSiparisEklerseSesliUyari = checkBoxMobilKullaniciSiparisEklerseSesliUyari.Checked;
            new DaSiparisAyar().Guncelle(d);
            this.Close();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes an auto-sized check box at x 15 and the given y, adds it to the form and returns
        /// it. The callers space the rows 25 apart, from 15 to 90.
        /// </summary>
        private CheckBox Secenek(string yazi, int y)
        {
            CheckBox c = new CheckBox();
            c.AutoSize = true;
            c.Location = new Point(15, y);
            c.Text = yazi;
            this.Controls.Add(c);
            return c;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.checkBoxMasaHesapKesilinceFisYazdir = Secenek("Masa hesabı kesilince fiş yazdır", 15);
            this.checkBoxMobilKullaniciSiparisEklerseYazdir = Secenek("Mobil kullanıcı sipariş eklerse yazdır", 40);
            this.checkBoxMobilKullaniciSiparisEklerseSagAltUyari = Secenek("Mobil kullanıcı sipariş eklerse sağ altta uyarı göster", 65);
            this.checkBoxMobilKullaniciSiparisEklerseSesliUyari = Secenek("Mobil kullanıcı sipariş eklerse sesli uyarı ver", 90);
            this.buttonKaydet = new Button();
            this.buttonKaydet.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.buttonKaydet.Image = global::MusteriYonetimi.Properties.Resources.Ok;
            this.buttonKaydet.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonKaydet.Location = new Point(236, 122);
            this.buttonKaydet.Size = new Size(104, 30);
            this.buttonKaydet.Text = "KAYDET";
            this.buttonKaydet.TextAlign = ContentAlignment.MiddleRight;
            this.buttonKaydet.Click += new EventHandler(this.buttonKaydet_Click);
            this.Controls.Add(this.buttonKaydet);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.ClientSize = new Size(352, 162);
            this.Name = "SiparisAyarlari";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sipariş Ayarları";
            this.Load += new EventHandler(this.SiparisAyarlari_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CheckBox checkBoxMasaHesapKesilinceFisYazdir;
        private CheckBox checkBoxMobilKullaniciSiparisEklerseYazdir;
        private CheckBox checkBoxMobilKullaniciSiparisEklerseSagAltUyari;
        private CheckBox checkBoxMobilKullaniciSiparisEklerseSesliUyari;
        private Button buttonKaydet;
    }
}
