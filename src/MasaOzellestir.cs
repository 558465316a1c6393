/*
 * Lets the user give a table a new display name and a group, keyed by the table name in MasaAdi.
 * Load looks up any existing customisation for that name and sets the hidden labelIslem to
 * "Duzenle" (edit, fields prefilled) or "Ekle" (add). Activated and the save handler both read
 * that label to decide what to do. In add mode, the group list is refilled each time the form
 * regains focus, so groups created through the GrupTanim dialog appear. Saving either inserts a
 * new record or updates the stored one, then closes the form.
 */
using MusteriYonetimi.DataAccess;
using MusteriYonetimi.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MusteriYonetimi
{
    public class MasaOzellestir : Form
    {
        /// <summary>
        /// Must be set by the caller before the form is shown, because Load uses it as the lookup
        /// key and save stores it as EskiAdi.
        /// </summary>
        public string MasaAdi;
        private Button buttonOzellestirmeSil;
        private Panel panel1;
        private Label labelBaslik;
        private Label label1;
        private TextBox textBoxYeniAdi;
        private Label label2;
        private ComboBox comboBoxGrup;
        private Button buttonGrupEkle;
        private Button buttonKaydet;
        /// <summary>
        /// Never visible; its Text serves only as the add/edit mode flag.
        /// </summary>
        private Label labelIslem;
        private TextBox textBoxEskiAdi;
        private Label label3;
        private IContainer components = null;

        public MasaOzellestir()
        {
            this.InitializeComponent();
        }

        private void MasaOzellestir_Load(object sender, EventArgs e)
        {
            this.labelBaslik.Text = this.MasaAdi + " Özelleştir";
            // Only the first returned record is used; a table with several matches is shown and
            // later updated through index 0.
            List<DaMasaOzellestirme> kayitlar = new DaMasaOzellestirme().HepsiniGetir(null, this.MasaAdi, null, null);
            this.textBoxEskiAdi.Text = this.MasaAdi;
            if (kayitlar.Count > 0)
            {
                this.labelIslem.Text = "Duzenle";
                this.textBoxYeniAdi.Text = kayitlar[0].YeniAdi;
                this.comboBoxGrup.DataSource = new DaGrupTanim().HepsiniGetir(null, "Masa");
                this.comboBoxGrup.DisplayMember = "Adi";
                this.comboBoxGrup.ValueMember = "ID";
                // The group is stored by name, so it is selected here by display text rather than
                // by ID.
                this.comboBoxGrup.Text = kayitlar[0].GrupAdi;
            }
            else
                this.labelIslem.Text = "Ekle";
        }

        private void buttonGrupEkle_Click(object sender, EventArgs e)
        {
            GrupTanim grupTanim = new GrupTanim();
            grupTanim.Tip = "Masa";
            // ShowDialog blocks until the dialog closes, after which this form is activated again
            // and its Activated handler reloads the groups.
            grupTanim.ShowDialog();
            grupTanim.Dispose();
        }

        private void MasaOzellestir_Activated(object sender, EventArgs e)
        {
            // Activated also fires each time the GrupTanim dialog closes and focus returns, so in
            // add mode the group list is reloaded here to show a group just added, and the group
            // chosen before is selected again; in edit mode the list is bound once in Load and kept.
            if (this.labelIslem.Text != "Ekle")
                return;
            // The selection is saved first because replacing DataSource resets it.
            string secilenGrup = this.comboBoxGrup.Text;
            this.comboBoxGrup.DataSource = new DaGrupTanim().HepsiniGetir(null, "Masa");
            this.comboBoxGrup.DisplayMember = "Adi";
            this.comboBoxGrup.ValueMember = "ID";
            this.comboBoxGrup.Text = secilenGrup;
        }

        private void buttonKaydet_Click(object sender, EventArgs e)
        {
            // Only a null or empty name is rejected; whitespace passes.
            if (!string.IsNullOrEmpty(this.textBoxYeniAdi.Text))
            {
                if (this.labelIslem.Text == "Ekle")
                {
                    DaMasaOzellestirme yeniKayit = new DaMasaOzellestirme();
                    yeniKayit.EskiAdi = this.MasaAdi;
                    yeniKayit.GrupAdi = this.comboBoxGrup.Text;
                    yeniKayit.YeniAdi = this.textBoxYeniAdi.Text;
                    new DaMasaOzellestirme().Ekle(yeniKayit);
                }
                if (this.labelIslem.Text == "Duzenle")
                {
                    // The record is fetched again by MasaAdi rather than reused from Load, and the
                    // first match is updated in place.
                    DaMasaOzellestirme masaOzellestirme = new DaMasaOzellestirme().HepsiniGetir(null, this.MasaAdi, null, null)[0];
                    masaOzellestirme.GrupAdi = this.comboBoxGrup.Text;
                    masaOzellestirme.YeniAdi = this.textBoxYeniAdi.Text;
                    new DaMasaOzellestirme().Guncelle(masaOzellestirme);
                }
                // The form closes only after a save; an empty name leaves it open.
                this.Close();
            }
            else
                MessageBox.Show("Yeni Masa Adı giriniz");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MasaOzellestir));
            this.buttonOzellestirmeSil = new Button();
            this.panel1 = new Panel();
            this.labelBaslik = new Label();
            this.label1 = new Label();
            this.textBoxYeniAdi = new TextBox();
            this.label2 = new Label();
            this.comboBoxGrup = new ComboBox();
            this.buttonGrupEkle = new Button();
            this.buttonKaydet = new Button();
            this.labelIslem = new Label();
            this.textBoxEskiAdi = new TextBox();
            this.label3 = new Label();
            this.SuspendLayout();
            this.buttonOzellestirmeSil.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.buttonOzellestirmeSil.Image = Resources.Sil;
            this.buttonOzellestirmeSil.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonOzellestirmeSil.Location = new Point(200, 12);
            this.buttonOzellestirmeSil.Margin = new Padding(4);
            this.buttonOzellestirmeSil.Name = "buttonOzellestirmeSil";
            this.buttonOzellestirmeSil.Size = new Size(128, 26);
            this.buttonOzellestirmeSil.TabIndex = 21;
            this.buttonOzellestirmeSil.Text = "Özelleştirmeyi Sil";
            this.buttonOzellestirmeSil.TextAlign = ContentAlignment.MiddleRight;
            this.buttonOzellestirmeSil.UseVisualStyleBackColor = true;
            this.buttonOzellestirmeSil.Visible = false;
            this.panel1.BackColor = SystemColors.ActiveCaption;
            this.panel1.Location = new Point(15, 42);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(316, 7);
            this.panel1.TabIndex = 20;
            this.labelBaslik.AutoSize = true;
            this.labelBaslik.Font = new Font("Microsoft Sans Serif", 13f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.labelBaslik.Location = new Point(11, 12);
            this.labelBaslik.Margin = new Padding(4, 0, 4, 0);
            this.labelBaslik.Name = "labelBaslik";
            this.labelBaslik.Size = new Size(58, 22);
            this.labelBaslik.TabIndex = 19;
            this.labelBaslik.Text = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 94);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(98, 17);
            this.label1.TabIndex = 22;
            this.label1.Text = "Yeni Masa Adı";
            this.textBoxYeniAdi.Location = new Point(120, 92);
            this.textBoxYeniAdi.Margin = new Padding(4);
            this.textBoxYeniAdi.Name = "textBoxYeniAdi";
            this.textBoxYeniAdi.Size = new Size(208, 23);
            this.textBoxYeniAdi.TabIndex = 23;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(14, 133);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(48, 17);
            this.label2.TabIndex = 24;
            this.label2.Text = "Grubu";
            this.comboBoxGrup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxGrup.FormattingEnabled = true;
            this.comboBoxGrup.Location = new Point(120, 128);
            this.comboBoxGrup.Name = "comboBoxGrup";
            this.comboBoxGrup.Size = new Size(132, 24);
            this.comboBoxGrup.TabIndex = 25;
            this.buttonGrupEkle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.buttonGrupEkle.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonGrupEkle.Location = new Point(256, 127);
            this.buttonGrupEkle.Margin = new Padding(4);
            this.buttonGrupEkle.Name = "buttonGrupEkle";
            this.buttonGrupEkle.Size = new Size(71, 26);
            this.buttonGrupEkle.TabIndex = 26;
            this.buttonGrupEkle.Text = "Grup Ekle";
            this.buttonGrupEkle.TextAlign = ContentAlignment.MiddleRight;
            this.buttonGrupEkle.UseVisualStyleBackColor = true;
            this.buttonGrupEkle.Click += new EventHandler(this.buttonGrupEkle_Click);
            this.buttonKaydet.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonKaydet.Font = new Font("Calibri", 10f, FontStyle.Bold, GraphicsUnit.Point, 162);
            this.buttonKaydet.Image = Resources.Ok;
            this.buttonKaydet.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonKaydet.Location = new Point(231, 191);
            this.buttonKaydet.Margin = new Padding(4);
            this.buttonKaydet.Name = "buttonKaydet";
            this.buttonKaydet.Size = new Size(100, 31);
            this.buttonKaydet.TabIndex = 27;
            this.buttonKaydet.Text = "KAYDET";
            this.buttonKaydet.TextAlign = ContentAlignment.MiddleRight;
            this.buttonKaydet.UseVisualStyleBackColor = true;
            this.buttonKaydet.Click += new EventHandler(this.buttonKaydet_Click);
            this.labelIslem.AutoSize = true;
            this.labelIslem.Font = new Font("Microsoft Sans Serif", 13f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.labelIslem.Location = new Point(35, 185);
            this.labelIslem.Margin = new Padding(4, 0, 4, 0);
            this.labelIslem.Name = "labelIslem";
            this.labelIslem.Size = new Size(58, 22);
            this.labelIslem.TabIndex = 28;
            this.labelIslem.Text = "label1";
            this.labelIslem.Visible = false;
            this.textBoxEskiAdi.Enabled = false;
            this.textBoxEskiAdi.Location = new Point(120, 61);
            this.textBoxEskiAdi.Margin = new Padding(4);
            this.textBoxEskiAdi.Name = "textBoxEskiAdi";
            this.textBoxEskiAdi.ReadOnly = true;
            this.textBoxEskiAdi.Size = new Size(208, 23);
            this.textBoxEskiAdi.TabIndex = 30;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(13, 63);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(96, 17);
            this.label3.TabIndex = 29;
            this.label3.Text = "Eski Masa Adı";
            this.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(341, 231);
            this.Controls.Add(this.textBoxEskiAdi);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelIslem);
            this.Controls.Add(this.buttonKaydet);
            this.Controls.Add(this.buttonGrupEkle);
            this.Controls.Add(this.comboBoxGrup);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxYeniAdi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOzellestirmeSil);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelBaslik);
            this.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(MasaOzellestir);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Masa Özelleştir";
            this.Activated += new EventHandler(this.MasaOzellestir_Activated);
            this.Load += new EventHandler(this.MasaOzellestir_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
