namespace MusteriYonetimi
{
    partial class MasaSiparis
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasaSiparis));
            this.labelMasaAdi = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelsaat = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxIskonto = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelToplamMiktar = new System.Windows.Forms.Label();
            this.labelToplamTutar2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelToplamTutar = new System.Windows.Forms.Label();
            this.dataGridViewSiparis = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listBoxGruplar = new System.Windows.Forms.ListBox();
            this.textBoxStokFiltrele = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.listViewStoklar = new System.Windows.Forms.ListView();
            this.imageListStok = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.buttonKaydet = new System.Windows.Forms.Button();
            this.buttonHesapKes = new System.Windows.Forms.Button();
            this.labelKullanici = new System.Windows.Forms.Label();
            this.comboBoxOdemeSekli = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxFisYazdir = new System.Windows.Forms.CheckBox();
            this.buttonSiparislerEkstraEkle = new System.Windows.Forms.Button();
            this.panelSiparisDuzenle = new System.Windows.Forms.Panel();
            this.labelSiparisDuzenleIslem = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.buttonSiparisDuzenleSil = new System.Windows.Forms.Button();
            this.buttonSiparisDuzenleAdetArttir = new System.Windows.Forms.Button();
            this.buttonSiparisDuzenleAdetEksilt = new System.Windows.Forms.Button();
            this.buttonSiparisDuzenleFiyatEksilt = new System.Windows.Forms.Button();
            this.buttonSiparisDuzenleFiyatArttir = new System.Windows.Forms.Button();
            this.buttonSiparisDuzenleKaydet = new System.Windows.Forms.Button();
            this.textBoxSiparisDuzenleUrunAdi = new System.Windows.Forms.TextBox();
            this.textBoxSiparisDuzenleAdet = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxSiparisDuzenleFiyat = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSiparis)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelSiparisDuzenle.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMasaAdi
            // 
            this.labelMasaAdi.BackColor = System.Drawing.Color.LightGreen;
            this.labelMasaAdi.Font = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelMasaAdi.Location = new System.Drawing.Point(46, 9);
            this.labelMasaAdi.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMasaAdi.Name = "labelMasaAdi";
            this.labelMasaAdi.Size = new System.Drawing.Size(713, 37);
            this.labelMasaAdi.TabIndex = 1;
            this.labelMasaAdi.Text = "label1";
            this.labelMasaAdi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = global::MusteriYonetimi.Properties.Resources.Siparisler;
            this.pictureBox1.Location = new System.Drawing.Point(8, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 36);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::MusteriYonetimi.Properties.Resources.Saat;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(778, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(36, 36);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // labelsaat
            // 
            this.labelsaat.BackColor = System.Drawing.Color.Cornsilk;
            this.labelsaat.Font = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelsaat.Location = new System.Drawing.Point(816, 8);
            this.labelsaat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelsaat.Name = "labelsaat";
            this.labelsaat.Size = new System.Drawing.Size(167, 37);
            this.labelsaat.TabIndex = 4;
            this.labelsaat.Text = "label1";
            this.labelsaat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightCyan;
            this.panel2.Controls.Add(this.buttonSiparislerEkstraEkle);
            this.panel2.Controls.Add(this.panelSiparisDuzenle);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.textBoxIskonto);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.labelToplamMiktar);
            this.panel2.Controls.Add(this.labelToplamTutar2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.labelToplamTutar);
            this.panel2.Controls.Add(this.dataGridViewSiparis);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(494, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(489, 579);
            this.panel2.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label8.Location = new System.Drawing.Point(92, 540);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 15);
            this.label8.TabIndex = 9;
            this.label8.Text = "TL";
            // 
            // textBoxIskonto
            // 
            this.textBoxIskonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxIskonto.Location = new System.Drawing.Point(16, 536);
            this.textBoxIskonto.Name = "textBoxIskonto";
            this.textBoxIskonto.Size = new System.Drawing.Size(73, 26);
            this.textBoxIskonto.TabIndex = 8;
            this.textBoxIskonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIskonto.TextChanged += new System.EventHandler(this.textBoxIskonto_TextChanged);
            this.textBoxIskonto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIskonto_KeyPress);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label7.Font = new System.Drawing.Font("Lucida Fax", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label7.Location = new System.Drawing.Point(11, 520);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 44);
            this.label7.TabIndex = 7;
            this.label7.Text = "İSKONTO";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label6.Font = new System.Drawing.Font("Lucida Fax", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label6.Location = new System.Drawing.Point(222, 520);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 15);
            this.label6.TabIndex = 6;
            this.label6.Text = "TOPLAM MİKTAR";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label5.Font = new System.Drawing.Font("Lucida Fax", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label5.Location = new System.Drawing.Point(364, 520);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 15);
            this.label5.TabIndex = 5;
            this.label5.Text = "TOPLAM TUTAR";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelToplamMiktar
            // 
            this.labelToplamMiktar.BackColor = System.Drawing.Color.PaleTurquoise;
            this.labelToplamMiktar.Font = new System.Drawing.Font("Lucida Fax", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelToplamMiktar.Location = new System.Drawing.Point(222, 531);
            this.labelToplamMiktar.Name = "labelToplamMiktar";
            this.labelToplamMiktar.Size = new System.Drawing.Size(113, 34);
            this.labelToplamMiktar.TabIndex = 0;
            this.labelToplamMiktar.Text = "0 adet";
            this.labelToplamMiktar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelToplamTutar2
            // 
            this.labelToplamTutar2.BackColor = System.Drawing.Color.PaleTurquoise;
            this.labelToplamTutar2.Font = new System.Drawing.Font("Lucida Fax", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelToplamTutar2.Location = new System.Drawing.Point(364, 530);
            this.labelToplamTutar2.Name = "labelToplamTutar2";
            this.labelToplamTutar2.Size = new System.Drawing.Size(117, 34);
            this.labelToplamTutar2.TabIndex = 1;
            this.labelToplamTutar2.Text = "0 TL";
            this.labelToplamTutar2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Lucida Fax", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(8, 564);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(218, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "* Siparişi silmek içine üstüne tıklayınız";
            // 
            // labelToplamTutar
            // 
            this.labelToplamTutar.BackColor = System.Drawing.Color.Beige;
            this.labelToplamTutar.Font = new System.Drawing.Font("Lucida Fax", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelToplamTutar.Location = new System.Drawing.Point(360, 11);
            this.labelToplamTutar.Name = "labelToplamTutar";
            this.labelToplamTutar.Size = new System.Drawing.Size(114, 29);
            this.labelToplamTutar.TabIndex = 3;
            this.labelToplamTutar.Text = "0.00 TL";
            this.labelToplamTutar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGridViewSiparis
            // 
            this.dataGridViewSiparis.AllowUserToAddRows = false;
            this.dataGridViewSiparis.AllowUserToDeleteRows = false;
            this.dataGridViewSiparis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSiparis.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridViewSiparis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewSiparis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSiparis.Location = new System.Drawing.Point(8, 48);
            this.dataGridViewSiparis.MultiSelect = false;
            this.dataGridViewSiparis.Name = "dataGridViewSiparis";
            this.dataGridViewSiparis.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSiparis.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.dataGridViewSiparis.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewSiparis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSiparis.Size = new System.Drawing.Size(473, 466);
            this.dataGridViewSiparis.TabIndex = 2;
            this.dataGridViewSiparis.Click += new System.EventHandler(this.dataGridViewSiparis_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.PowderBlue;
            this.label2.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(7, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(473, 37);
            this.label2.TabIndex = 1;
            this.label2.Text = "SİPARİŞLER";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.panel1.Location = new System.Drawing.Point(8, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(476, 578);
            this.panel1.TabIndex = 8;
            // 
            // listBoxGruplar
            // 
            this.listBoxGruplar.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listBoxGruplar.FormattingEnabled = true;
            this.listBoxGruplar.ItemHeight = 16;
            this.listBoxGruplar.Location = new System.Drawing.Point(8, 47);
            this.listBoxGruplar.Name = "listBoxGruplar";
            this.listBoxGruplar.Size = new System.Drawing.Size(460, 84);
            this.listBoxGruplar.TabIndex = 6;
            this.listBoxGruplar.SelectedIndexChanged += new System.EventHandler(this.listBoxGruplar_SelectedIndexChanged);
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
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Lucida Fax", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(9, 560);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(229, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "* Siparişi eklemek içine üstüne tıklayınız";
            // 
            // listViewStoklar
            // 
            this.listViewStoklar.LargeImageList = this.imageListStok;
            this.listViewStoklar.Location = new System.Drawing.Point(8, 132);
            this.listViewStoklar.Name = "listViewStoklar";
            this.listViewStoklar.OwnerDraw = true;
            this.listViewStoklar.Size = new System.Drawing.Size(460, 421);
            this.listViewStoklar.TabIndex = 1;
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
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.GhostWhite;
            this.label1.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(8, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(459, 37);
            this.label1.TabIndex = 0;
            this.label1.Text = "ÜRÜN FİLTRELE";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonKaydet
            // 
            this.buttonKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonKaydet.Image = global::MusteriYonetimi.Properties.Resources.Ok;
            this.buttonKaydet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonKaydet.Location = new System.Drawing.Point(863, 636);
            this.buttonKaydet.Name = "buttonKaydet";
            this.buttonKaydet.Size = new System.Drawing.Size(120, 38);
            this.buttonKaydet.TabIndex = 10;
            this.buttonKaydet.Text = "KAYDET";
            this.buttonKaydet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonKaydet.UseVisualStyleBackColor = true;
            this.buttonKaydet.Click += new System.EventHandler(this.buttonKaydet_Click);
            // 
            // buttonHesapKes
            // 
            this.buttonHesapKes.BackColor = System.Drawing.Color.LightSalmon;
            this.buttonHesapKes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonHesapKes.Image = global::MusteriYonetimi.Properties.Resources.Siparisler;
            this.buttonHesapKes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHesapKes.Location = new System.Drawing.Point(635, 637);
            this.buttonHesapKes.Name = "buttonHesapKes";
            this.buttonHesapKes.Size = new System.Drawing.Size(184, 38);
            this.buttonHesapKes.TabIndex = 11;
            this.buttonHesapKes.Text = "HESAP KES";
            this.buttonHesapKes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonHesapKes.UseVisualStyleBackColor = false;
            this.buttonHesapKes.Click += new System.EventHandler(this.buttonHesapKes_Click);
            // 
            // labelKullanici
            // 
            this.labelKullanici.BackColor = System.Drawing.Color.Cornsilk;
            this.labelKullanici.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelKullanici.Location = new System.Drawing.Point(6, 637);
            this.labelKullanici.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelKullanici.Name = "labelKullanici";
            this.labelKullanici.Size = new System.Drawing.Size(240, 37);
            this.labelKullanici.TabIndex = 12;
            this.labelKullanici.Text = "label1";
            this.labelKullanici.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxOdemeSekli
            // 
            this.comboBoxOdemeSekli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOdemeSekli.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBoxOdemeSekli.FormattingEnabled = true;
            this.comboBoxOdemeSekli.Items.AddRange(new object[] {
            "Nakit",
            "Kredi Kartı",
            "Bakiye"});
            this.comboBoxOdemeSekli.Location = new System.Drawing.Point(285, 643);
            this.comboBoxOdemeSekli.Name = "comboBoxOdemeSekli";
            this.comboBoxOdemeSekli.Size = new System.Drawing.Size(134, 28);
            this.comboBoxOdemeSekli.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Lucida Fax", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(188, 648);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 17);
            this.label9.TabIndex = 14;
            this.label9.Text = "Ödeme Şekli";
            // 
            // checkBoxFisYazdir
            // 
            this.checkBoxFisYazdir.AutoSize = true;
            this.checkBoxFisYazdir.Location = new System.Drawing.Point(527, 651);
            this.checkBoxFisYazdir.Name = "checkBoxFisYazdir";
            this.checkBoxFisYazdir.Size = new System.Drawing.Size(71, 17);
            this.checkBoxFisYazdir.TabIndex = 15;
            this.checkBoxFisYazdir.Text = "Fiş Yazdır";
            this.checkBoxFisYazdir.UseVisualStyleBackColor = true;
            // 
            // buttonSiparislerEkstraEkle
            // 
            this.buttonSiparislerEkstraEkle.Font = new System.Drawing.Font("Lucida Fax", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonSiparislerEkstraEkle.Image = global::MusteriYonetimi.Properties.Resources.Arti;
            this.buttonSiparislerEkstraEkle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSiparislerEkstraEkle.Location = new System.Drawing.Point(126, 520);
            this.buttonSiparislerEkstraEkle.Name = "buttonSiparislerEkstraEkle";
            this.buttonSiparislerEkstraEkle.Size = new System.Drawing.Size(90, 36);
            this.buttonSiparislerEkstraEkle.TabIndex = 18;
            this.buttonSiparislerEkstraEkle.Text = "Ekstra Ekle";
            this.buttonSiparislerEkstraEkle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSiparislerEkstraEkle.UseVisualStyleBackColor = true;
            this.buttonSiparislerEkstraEkle.Click += new System.EventHandler(this.buttonSiparislerEkstraEkle_Click);
            // 
            // panelSiparisDuzenle
            // 
            this.panelSiparisDuzenle.BackColor = System.Drawing.Color.NavajoWhite;
            this.panelSiparisDuzenle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSiparisDuzenle.Controls.Add(this.labelSiparisDuzenleIslem);
            this.panelSiparisDuzenle.Controls.Add(this.label14);
            this.panelSiparisDuzenle.Controls.Add(this.buttonSiparisDuzenleSil);
            this.panelSiparisDuzenle.Controls.Add(this.buttonSiparisDuzenleAdetArttir);
            this.panelSiparisDuzenle.Controls.Add(this.buttonSiparisDuzenleAdetEksilt);
            this.panelSiparisDuzenle.Controls.Add(this.buttonSiparisDuzenleFiyatEksilt);
            this.panelSiparisDuzenle.Controls.Add(this.buttonSiparisDuzenleFiyatArttir);
            this.panelSiparisDuzenle.Controls.Add(this.buttonSiparisDuzenleKaydet);
            this.panelSiparisDuzenle.Controls.Add(this.textBoxSiparisDuzenleUrunAdi);
            this.panelSiparisDuzenle.Controls.Add(this.textBoxSiparisDuzenleAdet);
            this.panelSiparisDuzenle.Controls.Add(this.label13);
            this.panelSiparisDuzenle.Controls.Add(this.textBoxSiparisDuzenleFiyat);
            this.panelSiparisDuzenle.Controls.Add(this.label15);
            this.panelSiparisDuzenle.Controls.Add(this.label10);
            this.panelSiparisDuzenle.Location = new System.Drawing.Point(126, 341);
            this.panelSiparisDuzenle.Name = "panelSiparisDuzenle";
            this.panelSiparisDuzenle.Size = new System.Drawing.Size(253, 160);
            this.panelSiparisDuzenle.TabIndex = 17;
            this.panelSiparisDuzenle.Visible = false;
            // 
            // labelSiparisDuzenleIslem
            // 
            this.labelSiparisDuzenleIslem.AutoSize = true;
            this.labelSiparisDuzenleIslem.Location = new System.Drawing.Point(80, 127);
            this.labelSiparisDuzenleIslem.Name = "labelSiparisDuzenleIslem";
            this.labelSiparisDuzenleIslem.Size = new System.Drawing.Size(29, 13);
            this.labelSiparisDuzenleIslem.TabIndex = 6;
            this.labelSiparisDuzenleIslem.Text = "Adet";
            this.labelSiparisDuzenleIslem.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(166, 45);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(20, 13);
            this.label14.TabIndex = 5;
            this.label14.Text = "TL";
            // 
            // buttonSiparisDuzenleSil
            // 
            this.buttonSiparisDuzenleSil.Font = new System.Drawing.Font("Lucida Fax", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonSiparisDuzenleSil.Image = global::MusteriYonetimi.Properties.Resources.Sil;
            this.buttonSiparisDuzenleSil.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSiparisDuzenleSil.Location = new System.Drawing.Point(11, 115);
            this.buttonSiparisDuzenleSil.Name = "buttonSiparisDuzenleSil";
            this.buttonSiparisDuzenleSil.Size = new System.Drawing.Size(58, 26);
            this.buttonSiparisDuzenleSil.TabIndex = 155;
            this.buttonSiparisDuzenleSil.Text = "SİL";
            this.buttonSiparisDuzenleSil.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSiparisDuzenleSil.UseVisualStyleBackColor = true;
            this.buttonSiparisDuzenleSil.Click += new System.EventHandler(this.buttonSiparisDuzenleSil_Click);
            // 
            // buttonSiparisDuzenleAdetArttir
            // 
            this.buttonSiparisDuzenleAdetArttir.Font = new System.Drawing.Font("Lucida Fax", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonSiparisDuzenleAdetArttir.Image = global::MusteriYonetimi.Properties.Resources.Arti;
            this.buttonSiparisDuzenleAdetArttir.Location = new System.Drawing.Point(192, 72);
            this.buttonSiparisDuzenleAdetArttir.Name = "buttonSiparisDuzenleAdetArttir";
            this.buttonSiparisDuzenleAdetArttir.Size = new System.Drawing.Size(35, 30);
            this.buttonSiparisDuzenleAdetArttir.TabIndex = 9;
            this.buttonSiparisDuzenleAdetArttir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSiparisDuzenleAdetArttir.UseVisualStyleBackColor = true;
            this.buttonSiparisDuzenleAdetArttir.Click += new System.EventHandler(this.buttonSiparisDuzenleAdetArttir_Click);
            // 
            // buttonSiparisDuzenleAdetEksilt
            // 
            this.buttonSiparisDuzenleAdetEksilt.Font = new System.Drawing.Font("Lucida Fax", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonSiparisDuzenleAdetEksilt.Image = global::MusteriYonetimi.Properties.Resources.Eksi;
            this.buttonSiparisDuzenleAdetEksilt.Location = new System.Drawing.Point(60, 74);
            this.buttonSiparisDuzenleAdetEksilt.Name = "buttonSiparisDuzenleAdetEksilt";
            this.buttonSiparisDuzenleAdetEksilt.Size = new System.Drawing.Size(35, 30);
            this.buttonSiparisDuzenleAdetEksilt.TabIndex = 7;
            this.buttonSiparisDuzenleAdetEksilt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSiparisDuzenleAdetEksilt.UseVisualStyleBackColor = true;
            this.buttonSiparisDuzenleAdetEksilt.Click += new System.EventHandler(this.buttonSiparisDuzenleAdetEksilt_Click);
            // 
            // buttonSiparisDuzenleFiyatEksilt
            // 
            this.buttonSiparisDuzenleFiyatEksilt.Font = new System.Drawing.Font("Lucida Fax", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonSiparisDuzenleFiyatEksilt.Image = ((System.Drawing.Image)(resources.GetObject("buttonSiparisDuzenleFiyatEksilt.Image")));
            this.buttonSiparisDuzenleFiyatEksilt.Location = new System.Drawing.Point(60, 39);
            this.buttonSiparisDuzenleFiyatEksilt.Name = "buttonSiparisDuzenleFiyatEksilt";
            this.buttonSiparisDuzenleFiyatEksilt.Size = new System.Drawing.Size(35, 30);
            this.buttonSiparisDuzenleFiyatEksilt.TabIndex = 4;
            this.buttonSiparisDuzenleFiyatEksilt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSiparisDuzenleFiyatEksilt.UseVisualStyleBackColor = true;
            this.buttonSiparisDuzenleFiyatEksilt.Click += new System.EventHandler(this.buttonSiparisDuzenleFiyatEksilt_Click);
            // 
            // buttonSiparisDuzenleFiyatArttir
            // 
            this.buttonSiparisDuzenleFiyatArttir.Font = new System.Drawing.Font("Lucida Fax", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonSiparisDuzenleFiyatArttir.Image = global::MusteriYonetimi.Properties.Resources.Arti;
            this.buttonSiparisDuzenleFiyatArttir.Location = new System.Drawing.Point(192, 37);
            this.buttonSiparisDuzenleFiyatArttir.Name = "buttonSiparisDuzenleFiyatArttir";
            this.buttonSiparisDuzenleFiyatArttir.Size = new System.Drawing.Size(35, 30);
            this.buttonSiparisDuzenleFiyatArttir.TabIndex = 6;
            this.buttonSiparisDuzenleFiyatArttir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSiparisDuzenleFiyatArttir.UseVisualStyleBackColor = true;
            this.buttonSiparisDuzenleFiyatArttir.Click += new System.EventHandler(this.buttonSiparisDuzenleFiyatArttir_Click);
            // 
            // buttonSiparisDuzenleKaydet
            // 
            this.buttonSiparisDuzenleKaydet.Font = new System.Drawing.Font("Lucida Fax", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.buttonSiparisDuzenleKaydet.Image = global::MusteriYonetimi.Properties.Resources.Ok;
            this.buttonSiparisDuzenleKaydet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSiparisDuzenleKaydet.Location = new System.Drawing.Point(129, 107);
            this.buttonSiparisDuzenleKaydet.Name = "buttonSiparisDuzenleKaydet";
            this.buttonSiparisDuzenleKaydet.Size = new System.Drawing.Size(107, 36);
            this.buttonSiparisDuzenleKaydet.TabIndex = 10;
            this.buttonSiparisDuzenleKaydet.Text = "KAYDET";
            this.buttonSiparisDuzenleKaydet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSiparisDuzenleKaydet.UseVisualStyleBackColor = true;
            this.buttonSiparisDuzenleKaydet.Click += new System.EventHandler(this.buttonSiparisDuzenleKaydet_Click);
            // 
            // textBoxSiparisDuzenleUrunAdi
            // 
            this.textBoxSiparisDuzenleUrunAdi.Font = new System.Drawing.Font("Lucida Fax", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxSiparisDuzenleUrunAdi.Location = new System.Drawing.Point(60, 4);
            this.textBoxSiparisDuzenleUrunAdi.Name = "textBoxSiparisDuzenleUrunAdi";
            this.textBoxSiparisDuzenleUrunAdi.Size = new System.Drawing.Size(178, 29);
            this.textBoxSiparisDuzenleUrunAdi.TabIndex = 3;
            // 
            // textBoxSiparisDuzenleAdet
            // 
            this.textBoxSiparisDuzenleAdet.Font = new System.Drawing.Font("Lucida Fax", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxSiparisDuzenleAdet.Location = new System.Drawing.Point(99, 73);
            this.textBoxSiparisDuzenleAdet.Name = "textBoxSiparisDuzenleAdet";
            this.textBoxSiparisDuzenleAdet.Size = new System.Drawing.Size(90, 29);
            this.textBoxSiparisDuzenleAdet.TabIndex = 8;
            this.textBoxSiparisDuzenleAdet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 81);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Adet";
            // 
            // textBoxSiparisDuzenleFiyat
            // 
            this.textBoxSiparisDuzenleFiyat.Font = new System.Drawing.Font("Lucida Fax", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxSiparisDuzenleFiyat.Location = new System.Drawing.Point(99, 38);
            this.textBoxSiparisDuzenleFiyat.Name = "textBoxSiparisDuzenleFiyat";
            this.textBoxSiparisDuzenleFiyat.Size = new System.Drawing.Size(68, 29);
            this.textBoxSiparisDuzenleFiyat.TabIndex = 5;
            this.textBoxSiparisDuzenleFiyat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(22, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Adı";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Fiyat";
            // 
            // MasaSiparis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(990, 682);
            this.Controls.Add(this.checkBoxFisYazdir);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboBoxOdemeSekli);
            this.Controls.Add(this.labelKullanici);
            this.Controls.Add(this.buttonHesapKes);
            this.Controls.Add(this.buttonKaydet);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.labelsaat);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelMasaAdi);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MasaSiparis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MasaSiparis";
            this.Load += new System.EventHandler(this.MasaSiparis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSiparis)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelSiparisDuzenle.ResumeLayout(false);
            this.panelSiparisDuzenle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelMasaAdi;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label labelsaat;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelToplamMiktar;
        private System.Windows.Forms.Label labelToplamTutar2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelToplamTutar;
        private System.Windows.Forms.DataGridView dataGridViewSiparis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBoxStokFiltrele;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListView listViewStoklar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageListStok;
        private System.Windows.Forms.Button buttonKaydet;
        private System.Windows.Forms.Button buttonHesapKes;
        private System.Windows.Forms.Label labelKullanici;
        private System.Windows.Forms.ListBox listBoxGruplar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxIskonto;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxOdemeSekli;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxFisYazdir;
        private System.Windows.Forms.Button buttonSiparislerEkstraEkle;
        private System.Windows.Forms.Panel panelSiparisDuzenle;
        private System.Windows.Forms.Label labelSiparisDuzenleIslem;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button buttonSiparisDuzenleSil;
        private System.Windows.Forms.Button buttonSiparisDuzenleAdetArttir;
        private System.Windows.Forms.Button buttonSiparisDuzenleAdetEksilt;
        private System.Windows.Forms.Button buttonSiparisDuzenleFiyatEksilt;
        private System.Windows.Forms.Button buttonSiparisDuzenleFiyatArttir;
        private System.Windows.Forms.Button buttonSiparisDuzenleKaydet;
        private System.Windows.Forms.TextBox textBoxSiparisDuzenleUrunAdi;
        private System.Windows.Forms.TextBox textBoxSiparisDuzenleAdet;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxSiparisDuzenleFiyat;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label10;
    }
}
