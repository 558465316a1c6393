namespace MusteriYonetimi
{
    partial class MusteriSiparis
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.labelBaslik = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxAdSoyad = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxTelefon = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBoxServisPersonel = new System.Windows.Forms.ComboBox();
            this.radioButtonAdres1 = new System.Windows.Forms.RadioButton();
            this.textBoxAdres1 = new System.Windows.Forms.TextBox();
            this.radioButtonAdres2 = new System.Windows.Forms.RadioButton();
            this.textBoxAdres2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxSiparisNot = new System.Windows.Forms.TextBox();
            this.checkBoxSiparisNotunuYaziciyaEkle = new System.Windows.Forms.CheckBox();
            this.checkBoxEmanet = new System.Windows.Forms.CheckBox();
            this.checkBoxBorcBakiye = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxStokFiltrele = new System.Windows.Forms.TextBox();
            this.listBoxGruplar = new System.Windows.Forms.ListBox();
            this.listViewStoklar = new System.Windows.Forms.ListView();
            this.imageListStok = new System.Windows.Forms.ImageList(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelToplamTutar = new System.Windows.Forms.Label();
            this.dataGridViewSiparis = new System.Windows.Forms.DataGridView();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxIskonto = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labelToplamMiktar = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelKullanici = new System.Windows.Forms.Label();
            this.checkBoxFisYazdir = new System.Windows.Forms.CheckBox();
            this.buttonKaydet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSiparis)).BeginInit();
            this.SuspendLayout();
            // 
            // labelBaslik
            // 
            this.labelBaslik.BackColor = System.Drawing.Color.LightGreen;
            this.labelBaslik.Font = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelBaslik.Location = new System.Drawing.Point(46, 9);
            this.labelBaslik.Name = "labelBaslik";
            this.labelBaslik.Size = new System.Drawing.Size(937, 37);
            this.labelBaslik.TabIndex = 1;
            this.labelBaslik.Text = "Telefon Siparişi";
            this.labelBaslik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MusteriYonetimi.Properties.Resources.Telefon;
            this.pictureBox1.Location = new System.Drawing.Point(8, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 36);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Honeydew;
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.textBoxAdSoyad);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.textBoxTelefon);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.comboBoxServisPersonel);
            this.panel3.Controls.Add(this.radioButtonAdres1);
            this.panel3.Controls.Add(this.textBoxAdres1);
            this.panel3.Controls.Add(this.radioButtonAdres2);
            this.panel3.Controls.Add(this.textBoxAdres2);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.textBoxSiparisNot);
            this.panel3.Controls.Add(this.checkBoxSiparisNotunuYaziciyaEkle);
            this.panel3.Controls.Add(this.checkBoxEmanet);
            this.panel3.Controls.Add(this.checkBoxBorcBakiye);
            this.panel3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.panel3.Location = new System.Drawing.Point(8, 53);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(975, 150);
            this.panel3.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 12);
            this.label11.Name = "label11";
            this.label11.Text = "Ad Soyad";
            // 
            // textBoxAdSoyad
            // 
            this.textBoxAdSoyad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxAdSoyad.Location = new System.Drawing.Point(90, 8);
            this.textBoxAdSoyad.Name = "textBoxAdSoyad";
            this.textBoxAdSoyad.Size = new System.Drawing.Size(260, 26);
            this.textBoxAdSoyad.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(370, 12);
            this.label12.Name = "label12";
            this.label12.Text = "Telefon";
            // 
            // textBoxTelefon
            // 
            this.textBoxTelefon.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxTelefon.Location = new System.Drawing.Point(440, 8);
            this.textBoxTelefon.Name = "textBoxTelefon";
            this.textBoxTelefon.Size = new System.Drawing.Size(170, 26);
            this.textBoxTelefon.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(630, 12);
            this.label16.Name = "label16";
            this.label16.Text = "Servis Personeli";
            // 
            // comboBoxServisPersonel
            // 
            this.comboBoxServisPersonel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServisPersonel.Location = new System.Drawing.Point(750, 8);
            this.comboBoxServisPersonel.Name = "comboBoxServisPersonel";
            this.comboBoxServisPersonel.Size = new System.Drawing.Size(215, 24);
            this.comboBoxServisPersonel.TabIndex = 2;
            // 
            // radioButtonAdres1
            // 
            this.radioButtonAdres1.Checked = true;
            this.radioButtonAdres1.Location = new System.Drawing.Point(8, 46);
            this.radioButtonAdres1.Name = "radioButtonAdres1";
            this.radioButtonAdres1.Size = new System.Drawing.Size(80, 24);
            this.radioButtonAdres1.TabIndex = 3;
            this.radioButtonAdres1.Text = "Adres 1";
            // 
            // textBoxAdres1
            // 
            this.textBoxAdres1.Location = new System.Drawing.Point(90, 42);
            this.textBoxAdres1.Multiline = true;
            this.textBoxAdres1.Name = "textBoxAdres1";
            this.textBoxAdres1.Size = new System.Drawing.Size(390, 50);
            this.textBoxAdres1.TabIndex = 4;
            // 
            // radioButtonAdres2
            // 
            this.radioButtonAdres2.Location = new System.Drawing.Point(490, 46);
            this.radioButtonAdres2.Name = "radioButtonAdres2";
            this.radioButtonAdres2.Size = new System.Drawing.Size(80, 24);
            this.radioButtonAdres2.TabIndex = 5;
            this.radioButtonAdres2.Text = "Adres 2";
            // 
            // textBoxAdres2
            // 
            this.textBoxAdres2.Location = new System.Drawing.Point(575, 42);
            this.textBoxAdres2.Multiline = true;
            this.textBoxAdres2.Name = "textBoxAdres2";
            this.textBoxAdres2.Size = new System.Drawing.Size(390, 50);
            this.textBoxAdres2.TabIndex = 6;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 104);
            this.label17.Name = "label17";
            this.label17.Text = "Sipariş Notu";
            // 
            // textBoxSiparisNot
            // 
            this.textBoxSiparisNot.Location = new System.Drawing.Point(90, 100);
            this.textBoxSiparisNot.Multiline = true;
            this.textBoxSiparisNot.Name = "textBoxSiparisNot";
            this.textBoxSiparisNot.Size = new System.Drawing.Size(390, 42);
            this.textBoxSiparisNot.TabIndex = 7;
            // 
            // checkBoxSiparisNotunuYaziciyaEkle
            // 
            this.checkBoxSiparisNotunuYaziciyaEkle.AutoSize = true;
            this.checkBoxSiparisNotunuYaziciyaEkle.Location = new System.Drawing.Point(490, 104);
            this.checkBoxSiparisNotunuYaziciyaEkle.Name = "checkBoxSiparisNotunuYaziciyaEkle";
            this.checkBoxSiparisNotunuYaziciyaEkle.TabIndex = 8;
            this.checkBoxSiparisNotunuYaziciyaEkle.Text = "Notu fişe yazdır";
            // 
            // checkBoxEmanet
            // 
            this.checkBoxEmanet.AutoSize = true;
            this.checkBoxEmanet.Location = new System.Drawing.Point(660, 104);
            this.checkBoxEmanet.Name = "checkBoxEmanet";
            this.checkBoxEmanet.TabIndex = 9;
            this.checkBoxEmanet.Text = "Emanet";
            // 
            // checkBoxBorcBakiye
            // 
            this.checkBoxBorcBakiye.AutoSize = true;
            this.checkBoxBorcBakiye.Location = new System.Drawing.Point(780, 104);
            this.checkBoxBorcBakiye.Name = "checkBoxBorcBakiye";
            this.checkBoxBorcBakiye.TabIndex = 10;
            this.checkBoxBorcBakiye.Text = "Borç/Bakiye";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Lavender;
            this.panel1.Controls.Add(this.listBoxGruplar);
            this.panel1.Controls.Add(this.textBoxStokFiltrele);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.listViewStoklar);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.panel1.Location = new System.Drawing.Point(8, 210);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(476, 470);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.GhostWhite;
            this.label1.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(8, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(459, 37);
            this.label1.Text = "ÜRÜN FİLTRELE";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxStokFiltrele
            // 
            this.textBoxStokFiltrele.BackColor = System.Drawing.Color.MintCream;
            this.textBoxStokFiltrele.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxStokFiltrele.Location = new System.Drawing.Point(167, 11);
            this.textBoxStokFiltrele.Name = "textBoxStokFiltrele";
            this.textBoxStokFiltrele.Size = new System.Drawing.Size(295, 30);
            this.textBoxStokFiltrele.TabIndex = 0;
            this.textBoxStokFiltrele.TextChanged += new System.EventHandler(this.textBoxStokFiltrele_TextChanged);
            // 
            // listBoxGruplar
            // 
            this.listBoxGruplar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listBoxGruplar.ItemHeight = 16;
            this.listBoxGruplar.Location = new System.Drawing.Point(8, 47);
            this.listBoxGruplar.Name = "listBoxGruplar";
            this.listBoxGruplar.Size = new System.Drawing.Size(460, 84);
            this.listBoxGruplar.TabIndex = 1;
            this.listBoxGruplar.SelectedIndexChanged += new System.EventHandler(this.listBoxGruplar_SelectedIndexChanged);
            // 
            // listViewStoklar
            // 
            this.listViewStoklar.LargeImageList = this.imageListStok;
            this.listViewStoklar.Location = new System.Drawing.Point(8, 132);
            this.listViewStoklar.Name = "listViewStoklar";
            this.listViewStoklar.OwnerDraw = true;
            this.listViewStoklar.Size = new System.Drawing.Size(460, 313);
            this.listViewStoklar.TabIndex = 2;
            this.listViewStoklar.UseCompatibleStateImageBehavior = false;
            this.listViewStoklar.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewStoklar_DrawItem);
            this.listViewStoklar.Click += new System.EventHandler(this.listViewStoklar_Click);
            // 
            // imageListStok
            // 
            this.imageListStok.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListStok.ImageSize = new System.Drawing.Size(100, 80);
            this.imageListStok.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Lucida Fax", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(9, 450);
            this.label4.Name = "label4";
            this.label4.Text = "* Siparişi eklemek içine üstüne tıklayınız";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightCyan;
            this.panel2.Controls.Add(this.textBoxIskonto);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.labelToplamMiktar);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.labelToplamTutar);
            this.panel2.Controls.Add(this.dataGridViewSiparis);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(494, 210);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(489, 470);
            this.panel2.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.PowderBlue;
            this.label2.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(7, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(473, 37);
            this.label2.Text = "SİPARİŞLER";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelToplamTutar
            // 
            this.labelToplamTutar.BackColor = System.Drawing.Color.Beige;
            this.labelToplamTutar.Font = new System.Drawing.Font("Lucida Fax", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelToplamTutar.Location = new System.Drawing.Point(340, 11);
            this.labelToplamTutar.Name = "labelToplamTutar";
            this.labelToplamTutar.Size = new System.Drawing.Size(134, 29);
            this.labelToplamTutar.Text = "0.00 TL";
            this.labelToplamTutar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGridViewSiparis
            // 
            this.dataGridViewSiparis.AllowUserToAddRows = false;
            this.dataGridViewSiparis.AllowUserToDeleteRows = false;
            this.dataGridViewSiparis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSiparis.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridViewSiparis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSiparis.Location = new System.Drawing.Point(8, 48);
            this.dataGridViewSiparis.MultiSelect = false;
            this.dataGridViewSiparis.Name = "dataGridViewSiparis";
            this.dataGridViewSiparis.ReadOnly = true;
            this.dataGridViewSiparis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSiparis.Size = new System.Drawing.Size(473, 360);
            this.dataGridViewSiparis.TabIndex = 0;
            this.dataGridViewSiparis.Click += new System.EventHandler(this.dataGridViewSiparis_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label7.Font = new System.Drawing.Font("Lucida Fax", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label7.Location = new System.Drawing.Point(11, 414);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 44);
            this.label7.Text = "İSKONTO (TL)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxIskonto
            // 
            this.textBoxIskonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxIskonto.Location = new System.Drawing.Point(26, 430);
            this.textBoxIskonto.Name = "textBoxIskonto";
            this.textBoxIskonto.Size = new System.Drawing.Size(83, 26);
            this.textBoxIskonto.TabIndex = 1;
            this.textBoxIskonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIskonto.TextChanged += new System.EventHandler(this.textBoxIskonto_TextChanged);
            this.textBoxIskonto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIskonto_KeyPress);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label6.Font = new System.Drawing.Font("Lucida Fax", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label6.Location = new System.Drawing.Point(340, 414);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 15);
            this.label6.Text = "TOPLAM MİKTAR";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelToplamMiktar
            // 
            this.labelToplamMiktar.BackColor = System.Drawing.Color.PaleTurquoise;
            this.labelToplamMiktar.Font = new System.Drawing.Font("Lucida Fax", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelToplamMiktar.Location = new System.Drawing.Point(340, 425);
            this.labelToplamMiktar.Name = "labelToplamMiktar";
            this.labelToplamMiktar.Size = new System.Drawing.Size(140, 34);
            this.labelToplamMiktar.Text = "0 adet";
            this.labelToplamMiktar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Lucida Fax", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(130, 440);
            this.label3.Name = "label3";
            this.label3.Text = "* Siparişi silmek içine üstüne tıklayınız";
            // 
            // labelKullanici
            // 
            this.labelKullanici.BackColor = System.Drawing.Color.Cornsilk;
            this.labelKullanici.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelKullanici.Location = new System.Drawing.Point(8, 687);
            this.labelKullanici.Name = "labelKullanici";
            this.labelKullanici.Size = new System.Drawing.Size(240, 37);
            this.labelKullanici.Text = "label1";
            this.labelKullanici.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxFisYazdir
            // 
            this.checkBoxFisYazdir.AutoSize = true;
            this.checkBoxFisYazdir.Location = new System.Drawing.Point(740, 698);
            this.checkBoxFisYazdir.Name = "checkBoxFisYazdir";
            this.checkBoxFisYazdir.TabIndex = 4;
            this.checkBoxFisYazdir.Text = "Fiş Yazdır";
            // 
            // buttonKaydet
            // 
            this.buttonKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonKaydet.Image = global::MusteriYonetimi.Properties.Resources.Ok;
            this.buttonKaydet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonKaydet.Location = new System.Drawing.Point(863, 687);
            this.buttonKaydet.Name = "buttonKaydet";
            this.buttonKaydet.Size = new System.Drawing.Size(120, 38);
            this.buttonKaydet.TabIndex = 3;
            this.buttonKaydet.Text = "KAYDET";
            this.buttonKaydet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonKaydet.UseVisualStyleBackColor = true;
            this.buttonKaydet.Click += new System.EventHandler(this.buttonKaydet_Click);
            // 
            // MusteriSiparis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(990, 732);
            this.Controls.Add(this.checkBoxFisYazdir);
            this.Controls.Add(this.labelKullanici);
            this.Controls.Add(this.buttonKaydet);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelBaslik);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MusteriSiparis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MusteriSiparis";
            this.Load += new System.EventHandler(this.MusteriSiparis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSiparis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelBaslik;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxAdSoyad;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxTelefon;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBoxServisPersonel;
        private System.Windows.Forms.RadioButton radioButtonAdres1;
        private System.Windows.Forms.TextBox textBoxAdres1;
        private System.Windows.Forms.RadioButton radioButtonAdres2;
        private System.Windows.Forms.TextBox textBoxAdres2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxSiparisNot;
        private System.Windows.Forms.CheckBox checkBoxSiparisNotunuYaziciyaEkle;
        private System.Windows.Forms.CheckBox checkBoxEmanet;
        private System.Windows.Forms.CheckBox checkBoxBorcBakiye;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxStokFiltrele;
        private System.Windows.Forms.ListBox listBoxGruplar;
        private System.Windows.Forms.ListView listViewStoklar;
        private System.Windows.Forms.ImageList imageListStok;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelToplamTutar;
        private System.Windows.Forms.DataGridView dataGridViewSiparis;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxIskonto;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelToplamMiktar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelKullanici;
        private System.Windows.Forms.CheckBox checkBoxFisYazdir;
        private System.Windows.Forms.Button buttonKaydet;
    }
}
