/*
 * Shows the groups of one Tip in a grid and lets the user add, rename or delete them through
 * DaGrupTanim. The form grows to 342 pixels high to reveal the edit box below the grid and shrinks
 * to 233 to hide it. The hidden labelIslem holds the mode, "Ekle" or "Duzenle", which the save
 * button reads. Each change reloads the grid by calling the Load handler again. Tip must be set
 * before the form loads, since the title and every query use it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;

namespace MusteriYonetimi
{
    public class GrupTanim : Form
    {
        public GrupTanim()
        {
            InitializeComponent();
        }

        public string Tip;

        // The id of the row a click loaded into the edit box; saving in "Duzenle" mode updates it.
        int DuzenlenenID;

        private void GrupTanim_Load(object sender, EventArgs e)
        {
            labelEkleBaslik.Text = Tip + " Grupları";
            dataGridViewListe.DataSource = new DaGrupTanim().HepsiniGetir(null, Tip);
            // The click and delete handlers read the id from column 0, so that column is hidden
            // rather than removed.
            dataGridViewListe.Columns[0].Visible = false;
            dataGridViewListe.Columns[2].Visible = false;
        }

        private void buttonEkle_Click(object sender, EventArgs e)
        {
            // Switches to add mode and clears any name left over from an earlier edit.
            labelIslem.Text = "Ekle"; textBoxAdi.Text = "";
            this.Height = 342;
        }

        private void buttonKaydet_Click(object sender, EventArgs e)
        {
            // If no mode has been set yet, as before the first add or row click, nothing is saved
            // but the edit box still closes.
            if (labelIslem.Text == "Ekle")
            {
                DaGrupTanim d = new DaGrupTanim();
                d.Adi = textBoxAdi.Text;
                d.Tip = Tip;

                new DaGrupTanim().Ekle(d);
                // Passing nulls works because the Load handler ignores its arguments.
                GrupTanim_Load(null, null);
            }
            if (labelIslem.Text == "Duzenle")
            {
                // Re-reads the record loaded by the click, so fields other than Adi are passed back
                // with their stored values.
                DaGrupTanim d = new DaGrupTanim().HepsiniGetir(DuzenlenenID, Tip)[0];
                d.Adi = textBoxAdi.Text;
                new DaGrupTanim().Guncelle(d);
                GrupTanim_Load(null, null);
            }
            this.Height = 233;
        }
        
        private void dataGridViewListe_Click(object sender, EventArgs e)
        {
            // The grid allows only one full row to be selected, so this reads that row's id from
            // hidden column 0.
            if (dataGridViewListe.SelectedRows.Count > 0)
            {
                DuzenlenenID = Convert.ToInt32(dataGridViewListe.SelectedRows[0].Cells[0].Value);
                DaGrupTanim d = new DaGrupTanim().HepsiniGetir(DuzenlenenID, Tip)[0];
                textBoxAdi.Text = d.Adi;
                this.Height = 342;
                labelIslem.Text = "Duzenle";
            }
        }

        private void buttonSil_Click(object sender, EventArgs e)
        {
            if (dataGridViewListe.SelectedRows.Count > 0)
            {
                DialogResult dlgSonuc = MessageBox.Show("Grup tanımını Silmek İstediğinize Eminmisiniz?", "SİLME ONAYI", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dlgSonuc == System.Windows.Forms.DialogResult.Yes)
                {
                    new DaGrupTanim().Sil(Convert.ToInt32(dataGridViewListe.SelectedRows[0].Cells[0].Value));
                    GrupTanim_Load(null, null);
                    // Hides the edit panel, whose record may be the one just deleted.
                    this.Height = 233;
                }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GrupTanim));
            this.labelIslem = new Label();
            this.buttonSil = new Button();
            this.buttonEkle = new Button();
            this.dataGridViewListe = new DataGridView();
            this.labelEkleBaslik = new Label();
            this.buttonKaydet = new Button();
            this.groupBoxEkle = new GroupBox();
            this.textBoxAdi = new TextBox();
            this.label2 = new Label();
            ((ISupportInitialize)(this.dataGridViewListe)).BeginInit();
            this.groupBoxEkle.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelIslem
            // 
            this.labelIslem.AutoSize = true;
            this.labelIslem.Location = new Point(183, 8);
            this.labelIslem.Name = "labelIslem";
            this.labelIslem.Size = new Size(57, 13);
            this.labelIslem.TabIndex = 24;
            this.labelIslem.Text = "LabelIslem";
            this.labelIslem.Visible = false;
            // 
            // buttonSil
            // 
            this.buttonSil.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.buttonSil.ForeColor = Color.DarkRed;
            this.buttonSil.Location = new Point(258, 3);
            this.buttonSil.Name = "buttonSil";
            this.buttonSil.Size = new Size(50, 27);
            this.buttonSil.TabIndex = 23;
            this.buttonSil.Text = "- Sil";
            this.buttonSil.UseVisualStyleBackColor = true;
            this.buttonSil.Click += new EventHandler(this.buttonSil_Click);
            // 
            // buttonEkle
            // 
            this.buttonEkle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.buttonEkle.ForeColor = Color.OliveDrab;
            this.buttonEkle.Location = new Point(310, 3);
            this.buttonEkle.Name = "buttonEkle";
            this.buttonEkle.Size = new Size(65, 27);
            this.buttonEkle.TabIndex = 19;
            this.buttonEkle.Text = "+ Ekle";
            this.buttonEkle.UseVisualStyleBackColor = true;
            this.buttonEkle.Click += new EventHandler(this.buttonEkle_Click);
            // 
            // dataGridViewListe
            // 
            this.dataGridViewListe.AllowUserToAddRows = false;
            this.dataGridViewListe.AllowUserToDeleteRows = false;
            this.dataGridViewListe.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewListe.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewListe.BackgroundColor = SystemColors.ButtonHighlight;
            this.dataGridViewListe.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewListe.Location = new Point(7, 31);
            this.dataGridViewListe.MultiSelect = false;
            this.dataGridViewListe.Name = "dataGridViewListe";
            this.dataGridViewListe.ReadOnly = true;
            this.dataGridViewListe.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewListe.Size = new Size(368, 157);
            this.dataGridViewListe.TabIndex = 20;
            this.dataGridViewListe.Click += new EventHandler(this.dataGridViewListe_Click);
            // 
            // labelEkleBaslik
            // 
            this.labelEkleBaslik.AutoSize = true;
            this.labelEkleBaslik.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.labelEkleBaslik.Location = new Point(1, 6);
            this.labelEkleBaslik.Name = "labelEkleBaslik";
            this.labelEkleBaslik.Size = new Size(136, 22);
            this.labelEkleBaslik.TabIndex = 21;
            this.labelEkleBaslik.Text = "KULLANICILAR";
            // 
            // buttonKaydet
            // 
            this.buttonKaydet.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.buttonKaydet.Image = global::MusteriYonetimi.Properties.Resources.Ok;
            this.buttonKaydet.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonKaydet.Location = new Point(250, 62);
            this.buttonKaydet.Name = "buttonKaydet";
            this.buttonKaydet.Size = new Size(104, 30);
            this.buttonKaydet.TabIndex = 22;
            this.buttonKaydet.Text = "KAYDET";
            this.buttonKaydet.TextAlign = ContentAlignment.MiddleRight;
            this.buttonKaydet.UseVisualStyleBackColor = true;
            this.buttonKaydet.Click += new EventHandler(this.buttonKaydet_Click);
            // 
            // groupBoxEkle
            // 
            this.groupBoxEkle.Controls.Add(this.textBoxAdi);
            this.groupBoxEkle.Controls.Add(this.label2);
            this.groupBoxEkle.Controls.Add(this.buttonKaydet);
            this.groupBoxEkle.Location = new Point(8, 195);
            this.groupBoxEkle.Name = "groupBoxEkle";
            this.groupBoxEkle.Size = new Size(367, 103);
            this.groupBoxEkle.TabIndex = 25;
            this.groupBoxEkle.TabStop = false;
            this.groupBoxEkle.Text = "Grup Ekle / Düzenle";
            // 
            // textBoxAdi
            // 
            this.textBoxAdi.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.textBoxAdi.Location = new Point(80, 30);
            this.textBoxAdi.Name = "textBoxAdi";
            this.textBoxAdi.Size = new Size(274, 24);
            this.textBoxAdi.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 33);
            this.label2.Name = "label2";
            this.label2.Size = new Size(54, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Grup Adı :";
            // 
            // GrupTanim
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.ClientSize = new Size(382, 195);
            this.Controls.Add(this.groupBoxEkle);
            this.Controls.Add(this.labelIslem);
            this.Controls.Add(this.buttonSil);
            this.Controls.Add(this.buttonEkle);
            this.Controls.Add(this.dataGridViewListe);
            this.Controls.Add(this.labelEkleBaslik);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GrupTanim";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Grup Tanımları";
            this.Load += new EventHandler(this.GrupTanim_Load);
            ((ISupportInitialize)(this.dataGridViewListe)).EndInit();
            this.groupBoxEkle.ResumeLayout(false);
            this.groupBoxEkle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelIslem;
        private Button buttonSil;
        private Button buttonEkle;
        private DataGridView dataGridViewListe;
        private Label labelEkleBaslik;
        private Button buttonKaydet;
        private GroupBox groupBoxEkle;
        private TextBox textBoxAdi;
        private Label label2;
    }
}
