/*
 * Shows one stored report record with its order lines in a dialog, and lets the user edit and save
 * the two addresses and the payment method. RaporID must be set before the form loads. The Load
 * handler fetches the record and its lines by that id, fills the labels, builds a string-only
 * DataTable for the grid and sums the totals. The save button writes the edited fields back onto
 * the same loaded record through Guncelle and closes the form.
 */
using MusteriYonetimi.DataAccess;
using MusteriYonetimi.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MusteriYonetimi
{
	public class RaporSiparis : Form
	{
		public RaporSiparis()
		{
			this.InitializeComponent();
		}

		private void RaporSiparis_Load(object sender, EventArgs e)
		{
			// The id is passed as the first filter and "ID" as the last argument, and only the
			// first returned item is kept for the rest of the form.
			this.Rapor = new DaRapor().HepsiniGetir(Convert.ToInt32(this.RaporID), null, null, null, null, null, null, null, null, null, null, "ID")[0];
			// Order lines are fetched with the same report id, passed in the fourth filter
			// position.
			List<DaRaporSiparis> list = new DaRaporSiparis().HepsiniGetir(null, null, null, Convert.ToInt32(this.RaporID), null, null, null);
			this.labelTelefon.Text = this.Rapor.Telefon;
			this.labelsaat.Text = this.Rapor.Tarih.ToShortTimeString();
			this.labelMusteri.Text = this.Rapor.AdSoyad;
			this.textBoxAdres.Text = this.Rapor.Adres;
			this.textBoxAdres2.Text = this.Rapor.Adres2;
			this.comboBoxOdemeSekli.Text = this.Rapor.OdemeSekli;
			if (this.Rapor.BorcBakiye)
			{
				this.labelBorcBakiye.BackColor = Color.OrangeRed;
			}
			// bool.ToString yields "True" or "False", which the two Replace calls map to the
			// displayed words.
			this.labelBorcBakiye.Text = "Borç / Bakiye: " + this.Rapor.BorcBakiye.ToString().Replace("True", "EVET").Replace("False", "HAYIR");
			DataTable table = new DataTable();
			table.Columns.Add("ID");
			table.Columns.Add("Adı");
			table.Columns.Add("Miktar");
			table.Columns.Add("Fiyat");
			table.Columns.Add("Toplam");
			this.labelTarih.Text = "Tarih : " + this.Rapor.Tarih.ToLongDateString() + " " + this.Rapor.Tarih.ToLongTimeString();
			this.textBoxSiparisNot.Text = this.Rapor.SiparisNot;
			this.labelEmanetVarmi.Text = "Emanet Varmı : " + this.Rapor.EmanetVarmi.ToString().Replace("True", "Var").Replace("False", "Yok");
			double toplamTutar = 0.0;
			double toplamMiktar = 0.0;
			foreach (DaRaporSiparis daRaporSiparis in list)
			{
				// Every column holds text, so quantities and prices carry their unit suffixes and
				// the grid cannot sort them as numbers.
				table.Rows.Add(new object[]
				{
					daRaporSiparis.ID,
					daRaporSiparis.StokAdi,
					daRaporSiparis.Miktar + " adet",
					Public.ParaFormatla(daRaporSiparis.Fiyat) + " TL",
					Public.ParaFormatla(daRaporSiparis.Fiyat * daRaporSiparis.Miktar) + " TL"
				});
				// Each line adds Fiyat times Miktar; for example, 12.5 × 3 adds 37.5.
				toplamTutar = daRaporSiparis.Fiyat * daRaporSiparis.Miktar + toplamTutar;
				toplamMiktar += daRaporSiparis.Miktar;
			}
			this.dataGridViewSiparis.DataSource = table;
			// Column 0 is the ID, which stays in the table but is hidden from the user.
			this.dataGridViewSiparis.Columns[0].Visible = false;
			// Iskonto is subtracted once from the whole sum, not per line: a line total of 100
			// with Iskonto 15 shows 85.
			this.labelToplamTutar.Text = "Toplam Tutar: " + Public.ParaFormatla(toplamTutar - this.Rapor.Iskonto) + " TL";
			this.labelToplamSiparis.Text = "Toplam Miktar : " + toplamMiktar + " adet";
		}

		private void buttonAdresGuncelle_Click(object sender, EventArgs e)
		{
			// The edits are written onto the record loaded in Load, so its other fields are sent
			// back to Guncelle unchanged.
			this.Rapor.Adres = this.textBoxAdres.Text;
			this.Rapor.Adres2 = this.textBoxAdres2.Text;
			this.Rapor.OdemeSekli = this.comboBoxOdemeSekli.Text;
			new DaRapor().Guncelle(this.Rapor);
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RaporSiparis));
			this.pictureBox3 = new PictureBox();
			this.labelMusteri = new Label();
			this.pictureBox2 = new PictureBox();
			this.labelsaat = new Label();
			this.pictureBox1 = new PictureBox();
			this.labelTelefon = new Label();
			this.dataGridViewSiparis = new DataGridView();
			this.labelToplamTutar = new Label();
			this.labelToplamSiparis = new Label();
			this.textBoxAdres = new TextBox();
			this.label1 = new Label();
			this.labelTarih = new Label();
			this.label3 = new Label();
			this.textBoxSiparisNot = new TextBox();
			this.labelEmanetVarmi = new Label();
			this.labelBorcBakiye = new Label();
			this.buttonAdresGuncelle = new Button();
			this.label2 = new Label();
			this.textBoxAdres2 = new TextBox();
			this.label4 = new Label();
			this.comboBoxOdemeSekli = new ComboBox();
			((ISupportInitialize)this.pictureBox3).BeginInit();
			((ISupportInitialize)this.pictureBox2).BeginInit();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			((ISupportInitialize)this.dataGridViewSiparis).BeginInit();
			base.SuspendLayout();
			this.pictureBox3.BackgroundImage = Resources.Musteri2;
			this.pictureBox3.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox3.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox3.Location = new Point(548, 9);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(36, 36);
			this.pictureBox3.TabIndex = 11;
			this.pictureBox3.TabStop = false;
			this.labelMusteri.BackColor = Color.MistyRose;
			this.labelMusteri.Font = new Font("Arial", 17f, FontStyle.Regular, GraphicsUnit.Point, 162);
			this.labelMusteri.Location = new Point(586, 9);
			this.labelMusteri.Margin = new Padding(4, 0, 4, 0);
			this.labelMusteri.Name = "labelMusteri";
			this.labelMusteri.Size = new Size(330, 37);
			this.labelMusteri.TabIndex = 10;
			this.labelMusteri.Text = "label1";
			this.labelMusteri.TextAlign = ContentAlignment.MiddleLeft;
			this.pictureBox2.BackgroundImage = Resources.Saat;
			this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox2.Location = new Point(316, 9);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(36, 36);
			this.pictureBox2.TabIndex = 9;
			this.pictureBox2.TabStop = false;
			this.labelsaat.BackColor = Color.Cornsilk;
			this.labelsaat.Font = new Font("Arial", 17f, FontStyle.Regular, GraphicsUnit.Point, 162);
			this.labelsaat.Location = new Point(354, 9);
			this.labelsaat.Margin = new Padding(4, 0, 4, 0);
			this.labelsaat.Name = "labelsaat";
			this.labelsaat.Size = new Size(155, 37);
			this.labelsaat.TabIndex = 8;
			this.labelsaat.Text = "label1";
			this.labelsaat.TextAlign = ContentAlignment.MiddleLeft;
			this.pictureBox1.BackgroundImage = Resources.Telefon;
			this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox1.Location = new Point(6, 9);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(36, 36);
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			this.labelTelefon.BackColor = Color.Lavender;
			this.labelTelefon.Font = new Font("Arial", 17f, FontStyle.Regular, GraphicsUnit.Point, 162);
			this.labelTelefon.Location = new Point(44, 9);
			this.labelTelefon.Margin = new Padding(4, 0, 4, 0);
			this.labelTelefon.Name = "labelTelefon";
			this.labelTelefon.Size = new Size(236, 37);
			this.labelTelefon.TabIndex = 6;
			this.labelTelefon.Text = "label1";
			this.labelTelefon.TextAlign = ContentAlignment.MiddleLeft;
			this.dataGridViewSiparis.AllowUserToAddRows = false;
			this.dataGridViewSiparis.AllowUserToDeleteRows = false;
			this.dataGridViewSiparis.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewSiparis.BackgroundColor = SystemColors.ButtonHighlight;
			this.dataGridViewSiparis.BorderStyle = BorderStyle.Fixed3D;
			this.dataGridViewSiparis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewSiparis.Location = new Point(5, 51);
			this.dataGridViewSiparis.MultiSelect = false;
			this.dataGridViewSiparis.Name = "dataGridViewSiparis";
			this.dataGridViewSiparis.ReadOnly = true;
			this.dataGridViewSiparis.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewSiparis.Size = new Size(913, 236);
			this.dataGridViewSiparis.TabIndex = 12;
			this.labelToplamTutar.BackColor = Color.MistyRose;
			this.labelToplamTutar.Font = new Font("Lucida Fax", 12f, FontStyle.Bold, GraphicsUnit.Point, 162);
			this.labelToplamTutar.Location = new Point(674, 290);
			this.labelToplamTutar.Name = "labelToplamTutar";
			this.labelToplamTutar.Size = new Size(242, 29);
			this.labelToplamTutar.TabIndex = 13;
			this.labelToplamTutar.Text = "0.00 TL";
			this.labelToplamTutar.TextAlign = ContentAlignment.MiddleRight;
			this.labelToplamSiparis.BackColor = Color.PapayaWhip;
			this.labelToplamSiparis.Font = new Font("Lucida Fax", 12f, FontStyle.Bold, GraphicsUnit.Point, 162);
			this.labelToplamSiparis.Location = new Point(2, 290);
			this.labelToplamSiparis.Name = "labelToplamSiparis";
			this.labelToplamSiparis.Size = new Size(224, 29);
			this.labelToplamSiparis.TabIndex = 14;
			this.labelToplamSiparis.Text = "0.00 TL";
			this.labelToplamSiparis.TextAlign = ContentAlignment.MiddleRight;
			this.textBoxAdres.Location = new Point(9, 335);
			this.textBoxAdres.Multiline = true;
			this.textBoxAdres.Name = "textBoxAdres";
			this.textBoxAdres.Size = new Size(324, 64);
			this.textBoxAdres.TabIndex = 15;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(7, 320);
			this.label1.Name = "label1";
			this.label1.Size = new Size(34, 13);
			this.label1.TabIndex = 16;
			this.label1.Text = "Adres";
			this.labelTarih.AutoSize = true;
			this.labelTarih.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Point, 162);
			this.labelTarih.Location = new Point(7, 404);
			this.labelTarih.Name = "labelTarih";
			this.labelTarih.Size = new Size(46, 18);
			this.labelTarih.TabIndex = 17;
			this.labelTarih.Text = "Tarih";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(675, 320);
			this.label3.Name = "label3";
			this.label3.Size = new Size(64, 13);
			this.label3.TabIndex = 19;
			this.label3.Text = "Sipariş Notu";
			this.textBoxSiparisNot.Location = new Point(678, 334);
			this.textBoxSiparisNot.Multiline = true;
			this.textBoxSiparisNot.Name = "textBoxSiparisNot";
			this.textBoxSiparisNot.Size = new Size(238, 64);
			this.textBoxSiparisNot.TabIndex = 18;
			this.labelEmanetVarmi.AutoSize = true;
			this.labelEmanetVarmi.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Point, 162);
			this.labelEmanetVarmi.Location = new Point(10, 432);
			this.labelEmanetVarmi.Name = "labelEmanetVarmi";
			this.labelEmanetVarmi.Size = new Size(65, 18);
			this.labelEmanetVarmi.TabIndex = 17;
			this.labelEmanetVarmi.Text = "Emanet";
			this.labelBorcBakiye.AutoSize = true;
			this.labelBorcBakiye.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Point, 162);
			this.labelBorcBakiye.Location = new Point(12, 461);
			this.labelBorcBakiye.Name = "labelBorcBakiye";
			this.labelBorcBakiye.Size = new Size(44, 18);
			this.labelBorcBakiye.TabIndex = 20;
			this.labelBorcBakiye.Text = "Borç";
			this.buttonAdresGuncelle.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 162);
			this.buttonAdresGuncelle.Image = Resources.Ok;
			this.buttonAdresGuncelle.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonAdresGuncelle.Location = new Point(793, 461);
			this.buttonAdresGuncelle.Name = "buttonAdresGuncelle";
			this.buttonAdresGuncelle.Size = new Size(123, 36);
			this.buttonAdresGuncelle.TabIndex = 21;
			this.buttonAdresGuncelle.Text = "KAYDET";
			this.buttonAdresGuncelle.TextAlign = ContentAlignment.MiddleRight;
			this.buttonAdresGuncelle.UseVisualStyleBackColor = true;
			this.buttonAdresGuncelle.Click += new EventHandler(this.buttonAdresGuncelle_Click);
			this.label2.AutoSize = true;
			this.label2.Location = new Point(337, 320);
			this.label2.Name = "label2";
			this.label2.Size = new Size(34, 13);
			this.label2.TabIndex = 23;
			this.label2.Text = "Adres";
			this.textBoxAdres2.Location = new Point(339, 335);
			this.textBoxAdres2.Multiline = true;
			this.textBoxAdres2.Name = "textBoxAdres2";
			this.textBoxAdres2.Size = new Size(324, 64);
			this.textBoxAdres2.TabIndex = 22;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(675, 409);
			this.label4.Name = "label4";
			this.label4.Size = new Size(67, 13);
			this.label4.TabIndex = 24;
			this.label4.Text = "Ödeme Şekli";
			this.comboBoxOdemeSekli.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxOdemeSekli.FormattingEnabled = true;
			this.comboBoxOdemeSekli.Items.AddRange(new object[]
			{
				"Nakit",
				"Kredi Kartı",
				"Bakiye"
			});
			this.comboBoxOdemeSekli.Location = new Point(748, 406);
			this.comboBoxOdemeSekli.Name = "comboBoxOdemeSekli";
			this.comboBoxOdemeSekli.Size = new Size(168, 21);
			this.comboBoxOdemeSekli.TabIndex = 25;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(929, 509);
			base.Controls.Add(this.comboBoxOdemeSekli);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.textBoxAdres2);
			base.Controls.Add(this.buttonAdresGuncelle);
			base.Controls.Add(this.labelBorcBakiye);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.textBoxSiparisNot);
			base.Controls.Add(this.labelEmanetVarmi);
			base.Controls.Add(this.labelTarih);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.textBoxAdres);
			base.Controls.Add(this.labelToplamSiparis);
			base.Controls.Add(this.labelToplamTutar);
			base.Controls.Add(this.dataGridViewSiparis);
			base.Controls.Add(this.pictureBox3);
			base.Controls.Add(this.labelMusteri);
			base.Controls.Add(this.pictureBox2);
			base.Controls.Add(this.labelsaat);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.labelTelefon);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "RaporSiparis";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Sipariş Detayı";
			base.Load += new EventHandler(this.RaporSiparis_Load);
			((ISupportInitialize)this.pictureBox3).EndInit();
			((ISupportInitialize)this.pictureBox2).EndInit();
			((ISupportInitialize)this.pictureBox1).EndInit();
			((ISupportInitialize)this.dataGridViewSiparis).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Set in Load and reused by the save button.
		/// </summary>
		private DaRapor Rapor;

		public string RaporID;

		private IContainer components = null;

		private PictureBox pictureBox3;

		private Label labelMusteri;

		private PictureBox pictureBox2;

		private Label labelsaat;

		private PictureBox pictureBox1;

		private Label labelTelefon;

		private DataGridView dataGridViewSiparis;

		private Label labelToplamTutar;

		private Label labelToplamSiparis;

		private TextBox textBoxAdres;

		private Label label1;

		private Label labelTarih;

		private Label label3;

		private TextBox textBoxSiparisNot;

		private Label labelEmanetVarmi;

		private Label labelBorcBakiye;

		private Button buttonAdresGuncelle;

		private Label label2;

		private TextBox textBoxAdres2;

		private Label label4;

		private ComboBox comboBoxOdemeSekli;
	}
}
