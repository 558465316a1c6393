/*
 * Maintains stock items: a read-only grid lists every item, and an editor below either adds a new
 * item or changes the one picked. Clicking a row reloads that item by the id in its first cell and
 * switches the editor to edit mode, and "+ Ekle" clears it back to add mode. KAYDET then calls
 * Ekle or Guncelle according to the mode, and Sil deletes the selected row after a confirmation.
 * Both end by calling Stok_Load, which rebinds the grid and returns the editor to add mode. A
 * picture is copied into a Resim folder as soon as it is chosen, and groups can be added in
 * GrupTanim without leaving the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;

namespace MusteriYonetimi
{
    public class Stok : Form
    {
        public Stok()
        {
            InitializeComponent();
        }

        private void Stok_Load(object sender, EventArgs e)
        {
            // Each name in the loop must be a column of the bound data, because the Columns
            // indexer returns null for an unknown name and setting Visible on it would then throw.
            dataGridViewListe.DataSource = new DaStok().HepsiniGetir();
            // Column 0 holds the id read back by edit and delete; the stock counts are not edited here.
            foreach (string kolon in new[] { "ID", "Miktar", "GrupID", "ToplamMiktar", "SatilanMiktar" })
            {
                dataGridViewListe.Columns[kolon].Visible = false;
            }
            GruplariGetir();
            // The handler ignores its arguments. This call also runs after each save or delete,
            // which leaves the editor empty and in add mode.
            buttonEkle_Click(null, null);
        }

        private void GruplariGetir()
        {
            // Rebinds the list to the groups fetched for "Stok", shows Adi and uses ID as the
            // value that is saved as GrupID. buttonGrupEkle_Click calls this again so that a newly
            // added group appears.
            comboBoxGrup.DataSource = new DaGrupTanim().HepsiniGetir(null, "Stok");
            comboBoxGrup.DisplayMember = "Adi";
            comboBoxGrup.ValueMember = "ID";
        }

        private void buttonEkle_Click(object sender, EventArgs e)
        {
            // The hidden labelIslem text is the mode flag, as in GrupTanim.
            labelIslem.Text = "Ekle";
            // The group choice is left alone here, so a new item starts with the last group
            // picked.
            textBoxAdi.Text = ""; textBoxResim.Text = "";
            numericUpDownFiyat.Value = 0; numericUpDownSira.Value = 0;
            ResimGoster("");
        }

        private void ResimGoster(string yol)
        {
            // Mono's PictureBox keeps the old picture when ImageLocation is cleared, so Image is
            // cleared too.
            pictureBoxResim.Image = null;
            pictureBoxResim.ImageLocation = null;
            // An empty or missing path leaves the box without a picture, so its background image
            // shows.
            if (File.Exists(yol))
            {
                pictureBoxResim.ImageLocation = yol;
            }
        }

        private void dataGridViewListe_Click(object sender, EventArgs e)
        {
            if (dataGridViewListe.SelectedRows.Count > 0)
            {
                // The item is fetched again by its id rather than read from the grid. Its values
                // must fit the controls' ranges: a price above 1000000, or a Sira above 100000 or
                // below 0, makes setting Value throw.
                DaStok d = new DaStok().HepsiniGetir(Convert.ToInt32(dataGridViewListe.SelectedRows[0].Cells[0].Value))[0];
                textBoxAdi.Text = d.Adi;
                numericUpDownFiyat.Value = (decimal)d.Fiyat;
                numericUpDownSira.Value = d.Sira;
                textBoxResim.Text = d.Resim;
                ResimGoster(d.Resim);
                comboBoxGrup.SelectedValue = d.GrupID;
                labelIslem.Text = "Duzenle";
            }
        }

        private void pictureBoxResim_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog1 = new OpenFileDialog();
            dialog1.Filter = "Resim Dosyası |*.jpg";
            dialog1.Title = "Resim Seçiniz";
            dialog1.ShowDialog();
            // A cancelled dialog leaves FileName empty, and File.Exists is false for that, so
            // nothing changes.
            if (File.Exists(dialog1.FileName))
            {
                string path = Path.Combine(Directory.GetCurrentDirectory(), "Resim");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // The copy gets a numeric name from Public.RastgeleSayiOlustur and overwrites any
                // file that already has that name. The full path under the working folder is what
                // gets stored. The file is copied at once, before KAYDET is pressed.
                string hedef = Path.Combine(path, Public.RastgeleSayiOlustur(0, 5000000) + ".jpg");
                File.Copy(dialog1.FileName, hedef, true);
                textBoxResim.Text = hedef;
                ResimGoster(hedef);
            }
        }

        private void buttonGrupEkle_Click(object sender, EventArgs e)
        {
            GrupTanim grupTanim = new GrupTanim();
            grupTanim.Tip = "Stok";
            grupTanim.ShowDialog();
            // The dialog has closed before the groups are reloaded, so a group added in it is
            // listed right away.
            grupTanim.Dispose();
            GruplariGetir();
        }

        private void buttonKaydet_Click(object sender, EventArgs e)
        {
            // Only an empty name is refused; a name made of spaces passes.
            if (textBoxAdi.Text == "")
            {
                MessageBox.Show("Stok Adı giriniz");
                return;
            }
            // In edit mode the stored record is reloaded by the selected row's id, so fields the
            // editor doesn't show keep their values. In add mode a fresh object is filled.
            DaStok d = labelIslem.Text == "Duzenle" ? new DaStok().HepsiniGetir(Convert.ToInt32(dataGridViewListe.SelectedRows[0].Cells[0].Value))[0] : new DaStok();
            d.Adi = textBoxAdi.Text;
            d.Fiyat = (double)numericUpDownFiyat.Value;
            d.Sira = (int)numericUpDownSira.Value;
            d.Resim = textBoxResim.Text;
            // With no group chosen an empty group name and 0 are saved.
            d.GrupAdi = comboBoxGrup.Text;
            d.GrupID = Convert.ToInt32(comboBoxGrup.SelectedValue);
            if (labelIslem.Text == "Duzenle")
            {
                new DaStok().Guncelle(d);
            }
            else
            {
                new DaStok().Ekle(d);
            }
            // Rebinding also resets the editor to add mode, so pressing KAYDET again adds another
            // item.
            Stok_Load(null, null);
        }

        private void buttonSil_Click(object sender, EventArgs e)
        {
            if (dataGridViewListe.SelectedRows.Count > 0)
            {
                DialogResult dlgSonuc = MessageBox.Show("Stok tanımını Silmek İstediğinize Eminmisiniz?", "SİLME ONAYI", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dlgSonuc == System.Windows.Forms.DialogResult.Yes)
                {
                    // The delete uses the id held in the hidden first column.
                    new DaStok().Sil(Convert.ToInt32(dataGridViewListe.SelectedRows[0].Cells[0].Value));
                    Stok_Load(null, null);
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

        /// <summary>
        /// Places a control at x, y with the given size and sets its text unless yazi is null. It
        /// then adds the control to the form and returns it with the type it was passed, so the
        /// caller can go on setting its properties.
        /// </summary>
        private T Ekle<T>(T c, string yazi, int x, int y, int genislik, int yukseklik) where T : Control
        {
            c.Location = new Point(x, y);
            c.Size = new Size(genislik, yukseklik);
            if (yazi != null) c.Text = yazi;
            this.Controls.Add(c);
            return c;
        }

        private void InitializeComponent()
        {
            Font kalin = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.dataGridViewListe = new DataGridView();
            ((ISupportInitialize)(this.dataGridViewListe)).BeginInit();
            this.SuspendLayout();
            Ekle(new Label(), "STOK TANIMLARI", 4, 6, 200, 22).Font = new Font("Microsoft Sans Serif", 13F);
            this.labelIslem = Ekle(new Label(), "LabelIslem", 210, 8, 60, 13);
            this.labelIslem.Visible = false;
            this.buttonSil = Ekle(new Button(), "- Sil", 398, 3, 50, 27);
            this.buttonSil.Font = kalin; this.buttonSil.ForeColor = Color.DarkRed;
            this.buttonSil.Click += new EventHandler(this.buttonSil_Click);
            this.buttonEkle = Ekle(new Button(), "+ Ekle", 450, 3, 65, 27);
            this.buttonEkle.Font = kalin; this.buttonEkle.ForeColor = Color.OliveDrab;
            this.buttonEkle.Click += new EventHandler(this.buttonEkle_Click);
            Ekle(this.dataGridViewListe, null, 7, 31, 508, 200);
            this.dataGridViewListe.AllowUserToAddRows = false;
            this.dataGridViewListe.AllowUserToDeleteRows = false;
            this.dataGridViewListe.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewListe.BackgroundColor = SystemColors.ButtonHighlight;
            this.dataGridViewListe.MultiSelect = false;
            this.dataGridViewListe.ReadOnly = true;
            this.dataGridViewListe.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewListe.Click += new EventHandler(this.dataGridViewListe_Click);
            Ekle(new Label(), "Stok Adı :", 10, 245, 70, 13);
            this.textBoxAdi = Ekle(new TextBox(), null, 85, 242, 250, 20);
            Ekle(new Label(), "Fiyat :", 10, 273, 70, 13);
            this.numericUpDownFiyat = Ekle(new NumericUpDown(), null, 85, 270, 100, 20);
            this.numericUpDownFiyat.DecimalPlaces = 2;
            this.numericUpDownFiyat.Maximum = 1000000;
            Ekle(new Label(), "Sıra :", 200, 273, 40, 13);
            this.numericUpDownSira = Ekle(new NumericUpDown(), null, 245, 270, 90, 20);
            this.numericUpDownSira.Maximum = 100000;
            Ekle(new Label(), "Grup :", 10, 301, 70, 13);
            this.comboBoxGrup = Ekle(new ComboBox(), null, 85, 298, 200, 21);
            this.comboBoxGrup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.buttonGrupEkle = Ekle(new Button(), "+", 290, 297, 45, 23);
            this.buttonGrupEkle.Click += new EventHandler(this.buttonGrupEkle_Click);
            Ekle(new Label(), "Resim :", 10, 329, 70, 13);
            this.textBoxResim = Ekle(new TextBox(), null, 85, 326, 250, 20);
            this.textBoxResim.ReadOnly = true;
            this.pictureBoxResim = Ekle(new PictureBox(), null, 345, 242, 100, 104);
            this.pictureBoxResim.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxResim.Cursor = Cursors.Hand;
            // The picture hides this "choose a picture" image once one is loaded.
            this.pictureBoxResim.BackgroundImage = global::MusteriYonetimi.Properties.Resources.ResimSec;
            this.pictureBoxResim.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBoxResim.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxResim.Click += new EventHandler(this.pictureBoxResim_Click);
            this.buttonKaydet = Ekle(new Button(), "KAYDET", 451, 316, 64, 30);
            this.buttonKaydet.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.buttonKaydet.Click += new EventHandler(this.buttonKaydet_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.ClientSize = new Size(522, 356);
            this.Name = "Stok";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Stok Tanımları";
            this.Load += new EventHandler(this.Stok_Load);
            ((ISupportInitialize)(this.dataGridViewListe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelIslem;
        private Button buttonSil;
        private Button buttonEkle;
        private DataGridView dataGridViewListe;
        private TextBox textBoxAdi;
        private NumericUpDown numericUpDownFiyat;
        private NumericUpDown numericUpDownSira;
        private ComboBox comboBoxGrup;
        private Button buttonGrupEkle;
        private TextBox textBoxResim;
        private PictureBox pictureBoxResim;
        private Button buttonKaydet;
    }
}
