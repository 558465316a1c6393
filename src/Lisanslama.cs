/*
 * Window that activates the program with a licence code. On button press it sends the code, the
 * MAC address, the business name and Islem to a licence server over HTTP GET. A reply starting
 * with "YES" saves the encoded code, status and dates into Public.Ayar and writes them through
 * DaAyar.Guncelle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;

namespace MusteriYonetimi
{
    public class Lisanslama : Form
    {
        public Lisanslama()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sent to the licence server as its Islem parameter, e.g. "YeniLisansAl".
        /// </summary>
        public string Islem;

        /// <summary>
        /// "No" leaves the program running when the window closes; anything else ends it.
        /// </summary>
        public string Kapatma;

        private void buttonLisansla_Click(object sender, EventArgs e)
        {
            string kod = textBoxLisansKodu.Text.Trim();
            // Split on the char array breaks at each of '<', 'b', 'r' and '>', so every "<br>"
            // leaves three empty entries: "YES<br>A<br>B" gives "YES" at index 0, A at index 4 and
            // B at index 8.
            string[] receivedSite = Public.HttpGet("http://lisans.example/PlayStationLisans.aspx?LisansNo=" + kod + "&Mac=" + Public.MacAdres() + "&CafeAdi=" + Public.Ayar.IsletmeAdi + "&Islem=" + Islem).Split("<br>".ToCharArray());
            if (receivedSite[0] == "YES")
            {
                Public.Ayar.LisansKodu = Public.SifreleEncryptToBase64(kod);
                Public.Ayar.ProgramDurum = Public.SifreleEncryptToBase64("LiSANSLANDI");
                // Indexes 4 and 8 are the second and third fields of the reply, as the split above
                // places them.
                Public.Ayar.LisansBaslamaTarih = Public.SifreleBRAVAVIO(receivedSite[4]);
                Public.Ayar.LisansBitisTarih = Public.SifreleBRAVAVIO(receivedSite[8]);
                // The check date is set to the current time, formatted by
                // Public.TarihSaatGetirFormatla.
                Public.Ayar.LisansKonrolTarih = Public.SifreleBRAVAVIO(Public.TarihSaatGetirFormatla(null));
                new DaAyar().Guncelle(Public.Ayar);
                MessageBox.Show("Programınız lisanslandı.");
                this.Close();
            }
            else
            {
                MessageBox.Show("Lisans kodu kabul edilmedi.");
            }
        }

        private void Lisanslama_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Kapatma != "No")
            {
                Application.Exit();
            }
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

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBoxLisansKodu = new TextBox();
            this.buttonLisansla = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 18);
            this.label1.Text = "Lisans Kodu :";
            this.textBoxLisansKodu.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.textBoxLisansKodu.Location = new Point(95, 14);
            this.textBoxLisansKodu.Size = new Size(260, 24);
            this.buttonLisansla.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.buttonLisansla.Image = global::MusteriYonetimi.Properties.Resources.Ok;
            this.buttonLisansla.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonLisansla.Location = new Point(231, 48);
            this.buttonLisansla.Size = new Size(124, 30);
            this.buttonLisansla.Text = "LİSANSLA";
            this.buttonLisansla.TextAlign = ContentAlignment.MiddleRight;
            this.buttonLisansla.Click += new EventHandler(this.buttonLisansla_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.ClientSize = new Size(367, 90);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxLisansKodu);
            this.Controls.Add(this.buttonLisansla);
            this.Name = "Lisanslama";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Lisanslama";
            this.FormClosed += new FormClosedEventHandler(this.Lisanslama_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox textBoxLisansKodu;
        private Button buttonLisansla;
    }
}
