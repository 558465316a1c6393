/*
 * Form that adds a new customer or edits an existing one, chosen by Islem. For "Duzenle" the
 * caller puts the customer's ID into the hidden labelID before the form loads, and Musteri_Load
 * fills the boxes from DaMusteri. Saving checks the name and phone fields, then calls Guncelle or
 * Ekle and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;

namespace MusteriYonetimi
{
    public class Musteri : Form
    {
        public Musteri()
        {
            InitializeComponent();
        }

        /// <summary>
        /// "Ekle" adds a customer; "Duzenle" edits the one whose ID is in labelID.
        /// </summary>
        public string Islem;

        private void Musteri_Load(object sender, EventArgs e)
        {
            if (Islem == "Duzenle")
            {
                // Takes the first match for the ID. An empty or non-numeric labelID makes Convert
                // throw, and an ID with no row makes the [0] index throw.
                DaMusteri d = new DaMusteri().HepsiniGetir(ID: Convert.ToInt32(labelID.Text))[0];
                textBoxAdSoyad.Text = d.AdSoyad;
                textBoxTelefon.Text = d.Telefon;
                textBoxAdres1.Text = d.Adres1;
                textBoxAdres2.Text = d.Adres2;
            }
        }

        private void buttonKaydet_Click(object sender, EventArgs e)
        {
            // Only name and phone are required; both address boxes may stay empty.
            if (textBoxAdSoyad.Text == "" || textBoxTelefon.Text == "")
            {
                MessageBox.Show("Lütfen Ad Soyad ve Telefon giriniz.");
                return;
            }
            DaMusteri d = new DaMusteri();
            d.AdSoyad = textBoxAdSoyad.Text;
            d.Telefon = textBoxTelefon.Text;
            d.Adres1 = textBoxAdres1.Text;
            d.Adres2 = textBoxAdres2.Text;
            if (Islem == "Duzenle")
            {
                // The ID from labelID tells Guncelle which row to overwrite.
                d.ID = Convert.ToInt32(labelID.Text);
                new DaMusteri().Guncelle(d);
            }
            else
            {
                new DaMusteri().Ekle(d);
            }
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
        /// The 3-pixel offset lines the label's text up with a text box placed at the same y.
        /// </summary>
        private Label Etiket(string yazi, int y)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Location = new Point(12, y + 3);
            l.Text = yazi;
            this.Controls.Add(l);
            return l;
        }

        private TextBox Kutu(int y, int yukseklik)
        {
            TextBox t = new TextBox();
            t.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            t.Location = new Point(95, y);
            // Any height above one 24-pixel line makes the box multiline: the address boxes at 50
            // wrap, the name and phone boxes at 24 do not.
            t.Multiline = yukseklik > 24;
            t.Size = new Size(280, yukseklik);
            this.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labelID = new Label();
            this.labelID.AutoSize = true;
            this.labelID.Location = new Point(300, 8);
            this.labelID.Name = "labelID";
            this.labelID.Visible = false;
            this.Controls.Add(this.labelID);
            Etiket("Ad Soyad :", 12);
            this.textBoxAdSoyad = Kutu(12, 24);
            Etiket("Telefon :", 44);
            this.textBoxTelefon = Kutu(44, 24);
            Etiket("Adres 1 :", 76);
            this.textBoxAdres1 = Kutu(76, 50);
            Etiket("Adres 2 :", 134);
            this.textBoxAdres2 = Kutu(134, 50);
            this.buttonKaydet = new Button();
            this.buttonKaydet.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.buttonKaydet.Image = global::MusteriYonetimi.Properties.Resources.Ok;
            this.buttonKaydet.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonKaydet.Location = new Point(271, 194);
            this.buttonKaydet.Size = new Size(104, 30);
            this.buttonKaydet.Text = "KAYDET";
            this.buttonKaydet.TextAlign = ContentAlignment.MiddleRight;
            this.buttonKaydet.Click += new EventHandler(this.buttonKaydet_Click);
            this.Controls.Add(this.buttonKaydet);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.ClientSize = new Size(387, 234);
            this.Name = "Musteri";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Müşteri";
            this.Load += new EventHandler(this.Musteri_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Public and hidden so the calling code can hand over the customer ID for editing.
        /// </summary>
        public Label labelID;
        private TextBox textBoxAdSoyad;
        private TextBox textBoxTelefon;
        private TextBox textBoxAdres1;
        private TextBox textBoxAdres2;
        private Button buttonKaydet;
    }
}
