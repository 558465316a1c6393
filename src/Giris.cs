/*
 * Provides the login window and the startup steps that run before it. Loading runs the database
 * update and checks for the caller-id tool. It then loads settings row 1 into Public.Ayar, starts
 * the mobile server when enabled, and seeds a first account if none exist. Logging in matches the
 * name and encrypted password, then records the login time and reloads settings. It may switch an
 * expired license to demo, checks for updates and fills a default backup folder before opening
 * AnaForm. This form is hidden, not closed, because closing it ends the process.
 */
using MusteriYonetimi.DataAccess;
using static MusteriYonetimi.SimpleHttpServer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MusteriYonetimi
{
    public class Giris : Form
    {
        private PictureBox pictureBox1;

        private GroupBox groupBox1;

        private Button button1GirisYap;

        private TextBox textBoxSifre;

        private TextBox textBoxKullaniciAdi;

        private Label label2;

        private Label label1;

        private Label labelVersiyon;

        private Label labelMesaj;

        private Panel panelMesaj;

        private PictureBox pictureBox3;

        private Button buttonTest;

        private IContainer components = null;

        public Giris()
        {
            InitializeComponent();
        }

        private void Giris_Load(object sender, EventArgs e)
        {
            // Runs before any other data access below, so the queries that follow see the updated
            // schema.
            Public.DbGuncelleme();
            if (!File.Exists("C:\\Windows\\_cid\\Test.exe"))
            {
                MessageBox.Show("Caller id yüklü değildir. (Telefon çağrı sistemi) yüklemek için tamama basınız", "Uyarı", MessageBoxButtons.OK);
                // The installer is looked up in the working directory, not the executable's
                // folder.
                Process.Start(Directory.GetCurrentDirectory() + "\\CIDSetup.exe");
            }
            labelVersiyon.Text = "v " + Public.Versiyon;
            Text = Public.PrograAdi;
            textBoxKullaniciAdi.Focus();
            // Takes the settings row with ID 1. Indexing [0] throws if that row is missing.
            Public.Ayar = new DaAyar().HepsiniGetir(1)[0];
            if (Public.Ayar.MobilSistemAktif)
            {
                // The server starts before anyone logs in, so mobile devices can connect while
                // this window is open.
                MobilSunucu.Calistir(true, Public.MobilPort);
            }
            List<DaKullanici> list = new DaKullanici().HepsiniGetir(null, null, null);
            if (list.Count == 0)
            {
                // With an empty user table, a single account is created with Yetki "0", and the
                // list is read again so the check below sees it.
                DaKullanici daKullanici = new DaKullanici();
                daKullanici.KullaniciAdi = "BRAVAVIO";
                daKullanici.Sifre = Public.SifreleEncryptToBase64("BRAVAVIO");
                daKullanici.Yetki = "0";
                daKullanici.SonGirisTarihi = "Yok";
                new DaKullanici().Ekle(daKullanici);
                list = new DaKullanici().HepsiniGetir(null, null, null);
            }
            // Only while that seeded account is the sole user and still has its initial password
            // does the form grow to show the first-login hint and prefill both boxes.
            if (list.Count == 1 && list[0].KullaniciAdi == "BRAVAVIO" && Public.SifreCozDecryptToBase64(list[0].Sifre) == "BRAVAVIO")
            {
                Height = 400;
                labelMesaj.Text = "İLK GİRİŞ BİLGİLERİ \nKULLANICI ADI:BRAVAVIO \nŞİFRE:BRAVAVIO";
                panelMesaj.Visible = true;
                textBoxKullaniciAdi.Text = "BRAVAVIO";
                textBoxSifre.Text = "BRAVAVIO";
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/?Ref=MusteriYonetimi");
        }

        private void button1GirisYap_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxKullaniciAdi.Text) && !string.IsNullOrEmpty(textBoxSifre.Text))
            {
                // The password is encrypted before the query, so a match needs the same encryption
                // the stored value was saved with.
                List<DaKullanici> list = new DaKullanici().HepsiniGetir(null, textBoxKullaniciAdi.Text, Public.SifreleEncryptToBase64(textBoxSifre.Text));
                if (list.Count > 0)
                {
                    AnaForm anaForm = new AnaForm();
                    // Public.AktifKullanici is set here because other forms read the signed-in
                    // user from it.
                    Public.AktifKullanici = list[0];
                    list[0].SonGirisTarihi = Public.TarihSaatGetirFormatla(null);
                    new DaKullanici().Guncelle(list[0]);
                    Public.Ayar = new DaAyar().HepsiniGetir(1)[0];
                    // A state stored as licensed whose decrypted end date has passed is rewritten
                    // as demo and saved.
                    if (Public.SifreCozDecryptToBase64(Public.Ayar.ProgramDurum) != "Demo" && !string.IsNullOrEmpty(Public.Ayar.ProgramDurum) && Convert.ToDateTime(Public.SifreCozBRAVAVIO(Public.Ayar.LisansBitisTarih)) < DateTime.Now && Public.Ayar.ProgramDurum == Public.SifreleEncryptToBase64("LiSANSLANDI"))
                    {
                        Public.Ayar.ProgramDurum = Public.SifreleEncryptToBase64("Demo");
                        new DaAyar().Guncelle(Public.Ayar);
                    }
                    if (Public.Ayar.GuncellemeAktif)
                    {
                        // Set before AnaForm is shown, because AnaForm's Load reads this flag.
                        Public.YeniGuncellemeVarmi = Public.VersiyonGuncellemeKontrol();
                    }
                    if (string.IsNullOrEmpty(Public.Ayar.YedeklemeKlasor))
                    {
                        // An empty backup folder is set to a Yedek folder under the working
                        // directory and saved.
                        Public.Ayar.YedeklemeKlasor = Public.AktifDizinGetCurrentDirectory + "\\Yedek\\";
                        new DaAyar().Guncelle(Public.Ayar);
                    }
                    anaForm.Show();
                    // Hide keeps this form alive, since closing it triggers FormClosed, which
                    // kills the process.
                    Hide();
                }
                else
                {
                    MessageBox.Show("Kullanıcı Adı veya Şifre Hatalıdır.");
                }
            }
            else
            {
                MessageBox.Show("Lütfen Kullanıcı Adı veya Şifre Giriniz.");
            }
        }

        private void buttonTest_Click(object sender, EventArgs e)
        {
        }

        private void Giris_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Filters processes by name down to the current process ID. Killing it ends the
            // program even while AnaForm is still open.
            Process[] processesByName = Process.GetProcessesByName("MusteriYonetimi").Where(p => p.Id == Process.GetCurrentProcess().Id).ToArray();
            if (processesByName.Count() > 0)
            {
                processesByName[0].Kill();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Giris));
            groupBox1 = new System.Windows.Forms.GroupBox();
            buttonTest = new System.Windows.Forms.Button();
            button1GirisYap = new System.Windows.Forms.Button();
            textBoxSifre = new System.Windows.Forms.TextBox();
            textBoxKullaniciAdi = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            labelVersiyon = new System.Windows.Forms.Label();
            labelMesaj = new System.Windows.Forms.Label();
            panelMesaj = new System.Windows.Forms.Panel();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            groupBox1.SuspendLayout();
            panelMesaj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            groupBox1.Controls.Add(buttonTest);
            groupBox1.Controls.Add(button1GirisYap);
            groupBox1.Controls.Add(textBoxSifre);
            groupBox1.Controls.Add(textBoxKullaniciAdi);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new System.Drawing.Point(9, 90);
            groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            groupBox1.Size = new System.Drawing.Size(414, 192);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Kullanıcı Adı ve Şifre Giriniz";
            buttonTest.Location = new System.Drawing.Point(68, 151);
            buttonTest.Name = "buttonTest";
            buttonTest.Size = new System.Drawing.Size(75, 23);
            buttonTest.TabIndex = 22;
            buttonTest.Text = "TEST";
            buttonTest.UseVisualStyleBackColor = true;
            buttonTest.Visible = false;
            buttonTest.Click += new System.EventHandler(buttonTest_Click);
            button1GirisYap.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            button1GirisYap.Image = Properties.Resources.Ok;
            button1GirisYap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            button1GirisYap.Location = new System.Drawing.Point(276, 141);
            button1GirisYap.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            button1GirisYap.Name = "button1GirisYap";
            button1GirisYap.Size = new System.Drawing.Size(121, 41);
            button1GirisYap.TabIndex = 21;
            button1GirisYap.Text = "GİRİŞ YAP";
            button1GirisYap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            button1GirisYap.UseVisualStyleBackColor = true;
            button1GirisYap.Click += new System.EventHandler(button1GirisYap_Click);
            textBoxSifre.Font = new System.Drawing.Font("Calibri", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            textBoxSifre.Location = new System.Drawing.Point(156, 98);
            textBoxSifre.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            textBoxSifre.Name = "textBoxSifre";
            textBoxSifre.PasswordChar = '*';
            textBoxSifre.Size = new System.Drawing.Size(241, 35);
            textBoxSifre.TabIndex = 20;
            textBoxKullaniciAdi.Font = new System.Drawing.Font("Calibri", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            textBoxKullaniciAdi.Location = new System.Drawing.Point(156, 51);
            textBoxKullaniciAdi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            textBoxKullaniciAdi.Name = "textBoxKullaniciAdi";
            textBoxKullaniciAdi.Size = new System.Drawing.Size(241, 35);
            textBoxKullaniciAdi.TabIndex = 19;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            label2.Location = new System.Drawing.Point(31, 105);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(38, 18);
            label2.TabIndex = 17;
            label2.Text = "Şifre";
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            label1.Location = new System.Drawing.Point(31, 54);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(86, 18);
            label1.TabIndex = 18;
            label1.Text = "Kullanıcı Adı";
            labelVersiyon.AutoSize = true;
            labelVersiyon.Location = new System.Drawing.Point(365, 48);
            labelVersiyon.Name = "labelVersiyon";
            labelVersiyon.Size = new System.Drawing.Size(46, 18);
            labelVersiyon.TabIndex = 2;
            labelVersiyon.Text = "label3";
            labelMesaj.AutoSize = true;
            labelMesaj.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            labelMesaj.ForeColor = System.Drawing.Color.Brown;
            labelMesaj.Location = new System.Drawing.Point(62, 10);
            labelMesaj.Name = "labelMesaj";
            labelMesaj.Size = new System.Drawing.Size(46, 18);
            labelMesaj.TabIndex = 22;
            labelMesaj.Text = "label3";
            panelMesaj.BackColor = System.Drawing.SystemColors.InactiveBorder;
            panelMesaj.Controls.Add(pictureBox3);
            panelMesaj.Controls.Add(labelMesaj);
            panelMesaj.Location = new System.Drawing.Point(12, 286);
            panelMesaj.Name = "panelMesaj";
            panelMesaj.Size = new System.Drawing.Size(411, 63);
            panelMesaj.TabIndex = 23;
            panelMesaj.Visible = false;
            pictureBox3.BackgroundImage = Properties.Resources.Uyari;
            pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            pictureBox3.Location = new System.Drawing.Point(5, 5);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(55, 53);
            pictureBox3.TabIndex = 23;
            pictureBox3.TabStop = false;
            pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            pictureBox1.Image = Properties.Resources.BravaVio;
            pictureBox1.Location = new System.Drawing.Point(3, 3);
            pictureBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(428, 81);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            pictureBox1.Click += new System.EventHandler(pictureBox1_Click);
            AcceptButton = button1GirisYap;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ButtonHighlight;
            ClientSize = new System.Drawing.Size(434, 283);
            Controls.Add(panelMesaj);
            Controls.Add(labelVersiyon);
            Controls.Add(groupBox1);
            Controls.Add(pictureBox1);
            Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Giris";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Giris";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(Giris_FormClosed);
            Load += new System.EventHandler(Giris_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panelMesaj.ResumeLayout(false);
            panelMesaj.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
