/*
 * Lets staff build and settle the order for one table. Products from stock are listed and clicked
 * into an in-memory order, which is then either saved back or turned into a report on checkout.
 * Load fetches the table's header record, creating one when none exists, rebuilds SiparisList from
 * its stored lines and fills the product list through StokGetir. Each change to SiparisList is
 * followed by SiparisListele, which redraws the grid and recomputes the totals that the save and
 * label code read. MasaList[0] is shared by every handler, so Load must fill it before anything
 * else touches it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;
using System.IO;
using System.Drawing.Printing;

namespace MusteriYonetimi
{
    public partial class MasaSiparis : Form
    {
        /// <summary>
        /// Table name the caller sets before showing the form; it is used as the window title, the
        /// header's AdSoyad and the key for loading the header.
        /// </summary>
        public string MasaAdi;
        /// <summary>
        /// When the caller sets this to "HesapKes", Load settles the bill at once after loading.
        /// </summary>
        public string Islem;
        /// <summary>
        /// The order being edited, one DaStok per line, with Miktar as the quantity. Lines added
        /// from the product list are the same objects held in StokList.
        /// </summary>
        public List<DaStok> SiparisList = new List<DaStok>();
        /// <summary>
        /// Products currently shown in listViewStoklar; the click handler finds the clicked product
        /// here by ID, so it must match the list view's items.
        /// </summary>
        public List<DaStok> StokList = new List<DaStok>();
        /// <summary>
        /// Sum of Fiyat × Miktar before the discount; recomputed from scratch by each
        /// SiparisListele call.
        /// </summary>
        double ToplamTutar = 0;
        double ToplamMiktar = 0;
        /// <summary>
        /// Header records for this table; every handler uses only element 0.
        /// </summary>
        List<DaSiparisTek> MasaList = new List<DaSiparisTek>();

        public MasaSiparis()
        {

            InitializeComponent();

        }


        private void MasaSiparis_Load(object sender, EventArgs e)
        {
            // Indexing [0] requires at least one settings row to exist.
            DaSiparisAyar DaSiparisAyarlar = new DaSiparisAyar().HepsiniGetir()[0];

            checkBoxFisYazdir.Checked = DaSiparisAyarlar.MasaHesapKesilinceFisYazdir;

            this.Text = MasaAdi;

            labelMasaAdi.Text = MasaAdi + " Siparişleri";
            labelsaat.Text = DateTime.Now.ToShortTimeString();

            comboBoxOdemeSekli.SelectedIndex = 0;

            // "Hepsi" is the first entry, and StokGetir reads it as "no group".
            listBoxGruplar.Items.Add("Hepsi");

            foreach (DaGrupTanim Grup in new DaGrupTanim().HepsiniGetir(null, "Stok"))
            {
                listBoxGruplar.Items.Add(Grup.Adi);
            }
            // Selecting index 0 raises SelectedIndexChanged, so StokGetir already runs here as
            // well as at the later call.
            listBoxGruplar.SelectedIndex = 0;

            MasaList = new DaSiparisTek().HepsiniGetirMasa(null, null, MasaAdi, null, "Masa");

            // No header exists yet for this table, so a blank one is stored with MusteriID 0 and
            // Tip "Masa", then read back to get its database ID.
            if (MasaList.Count == 0)
            {
                DaSiparisTek D = new DaSiparisTek();
                D.MusteriID = 0;
                D.Adres = "";
                D.AdSoyad = MasaAdi;
                D.BorcBakiye = false;
                D.Durum = "";
                D.EmanetVarmi = false;
                D.SiparisNot = "";
                D.Tarih = DateTime.Now.ToString();
                D.Telefon = "";
                D.ToplamMiktar = 0;
                D.ToplamTutar = 0;
                D.Tip = "Masa";
                D.Adres2 = "";
                D.Kullanici = Public.AktifKullanici.KullaniciAdi;
                D.SecilenAdres = "Adres1";
                D.Iskonto = 0;
                D.SiparisNotunuYaziciyaEkle = false;

                new DaSiparisTek().Ekle(D);

                MasaList = new DaSiparisTek().HepsiniGetirMasa(null, 0, MasaAdi, null, "Masa");
            }

            // MasaList must already be filled here, because this assignment fires
            // textBoxIskonto_TextChanged, which writes MasaList[0] and calls SiparisListele.
            textBoxIskonto.Text = MasaList[0].Iskonto + "";
            labelKullanici.Text = "KULLANICI : " + MasaList[0].Kullanici;


            // Stored lines are turned back into DaStok objects so that the same list serves both
            // new and reloaded lines.
            var Siparisler = new DaSiparis().HepsiniGetir(null, null, null, MasaList[0].ID);
            foreach (DaSiparis I in Siparisler)
            {
                DaStok Stok = new DaStok();
                Stok.Adi = I.StokAdi;
                Stok.Fiyat = I.Fiyat;
                Stok.ID = I.StokID;
                Stok.Miktar = I.Miktar;
                SiparisList.Add(Stok);
            }

            SiparisListele();
            textBoxStokFiltrele.Focus();
            StokGetir(textBoxStokFiltrele.Text, listBoxGruplar.Text);

            // With no stored lines there is nothing to settle, so the checkout button is hidden.
            if (Siparisler.Count < 1)
            {
                buttonHesapKes.Visible = false;
            }

            if (Islem == "HesapKes")
            {
                buttonHesapKes_Click(null,null);
            }
        }
        private void textBoxStokFiltrele_TextChanged(object sender, EventArgs e)
        {
            StokGetir(textBoxStokFiltrele.Text, listBoxGruplar.Text);
        }
        /// <summary>
        /// Reloads the product list view. It clears the items and images together, so the i-th item
        /// always uses the i-th image.
        /// </summary>
        void StokGetir(string Adi, string GrupAdi)
        {
            if (GrupAdi == "Hepsi")
            {
                GrupAdi = null;
            }

            listViewStoklar.Items.Clear();
            listViewStoklar.View = View.LargeIcon;
            imageListStok.Images.Clear();
            Font f = SystemFonts.DefaultFont; // Kullanıcının standart fontunu değişkene atıyorum
            StokList = new DaStok().HepsiniGetir(null, Adi, GrupAdi);
            foreach (DaStok stok in StokList)
            {
                // Products whose picture file is missing fall back to Resim/ResimYok.png under the
                // working directory. If that file is missing too, the Bitmap constructor throws.
                if (!File.Exists(stok.Resim))
                {
                    stok.Resim = Path.Combine(Directory.GetCurrentDirectory(), "Resim", "ResimYok.png");
                }

                // The ImageList gets a copy of the image (Mono's reads it only when it draws), so
                // the bitmap can be disposed right after adding; this also releases the file lock.
                Bitmap B = new Bitmap(stok.Resim);
                imageListStok.Images.Add(new Bitmap(B));
                B.Dispose();

                ListViewItem L = new ListViewItem();
                L.Text = stok.Adi + "\n" + Public.ParaFormatla(stok.Fiyat) + " TL";
                // Tag and Name both hold the product ID as text; listViewStoklar_Click reads Name.
                L.Tag = stok.ID + "";
                L.Name = stok.ID + "";
                L.Font = new Font(f.FontFamily, f.Size, FontStyle.Bold);
                // The image was just appended, so it is the last one in the list.
                L.ImageIndex = imageListStok.Images.Count - 1; // Ürün resmini alıyoruz
                L.BackColor = Color.BlanchedAlmond;
                L.ToolTipText = "Sipariş eklemek için çift tıklayınız.";
                listViewStoklar.Items.Add(L);
            }
        }
        private void listViewStoklar_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Lets the control draw the item normally and adds a dark-gray frame around its
            // bounds.
            e.DrawDefault = true;
            e.Graphics.DrawRectangle(Pens.DarkGray, e.Bounds);
        }

        /// <summary>
        /// A click on a product adds one unit. If the order already has a line with that ID, its
        /// quantity goes up by one; otherwise the product object itself is added with Miktar 1.
        /// </summary>
        private void listViewStoklar_Click(object sender, EventArgs e)
        {

            if (listViewStoklar.SelectedItems.Count > 0)
            {


                // Throws if the selected item's ID is not in StokList, so StokList and the view
                // must come from the same StokGetir call.
                DaStok Stok = StokList.Where(t => t.ID == Convert.ToInt32(listViewStoklar.SelectedItems[0].Name)).ToList()[0];
                if (SiparisList.Where(t => t.ID == Stok.ID).ToList().Count > 0)
                {
                    SiparisList.Where(t => t.ID == Stok.ID).ToList()[0].Miktar = SiparisList.Where(t => t.ID == Stok.ID).ToList()[0].Miktar + 1;
                }
                else {

                    Stok.Miktar = 1;
                
                    SiparisList.Add(Stok);
                }
              
                SiparisListele();
            }

        }
        void SiparisListele()
        {
            DataTable tablo = new DataTable();
            tablo.Columns.Add("ID");
            tablo.Columns.Add("Adı");
            tablo.Columns.Add("Miktar");
            tablo.Columns.Add("Fiyat");
            tablo.Columns.Add("Toplam");
            ToplamTutar = 0;
            ToplamMiktar = 0;
            foreach (DaStok stok in SiparisList)
            {
                tablo.Rows.Add(stok.ID, stok.Adi, stok.Miktar + " adet", Public.ParaFormatla(stok.Fiyat) + " TL", Public.ParaFormatla(stok.Fiyat * stok.Miktar) + " TL");
                ToplamTutar = (stok.Fiyat * stok.Miktar) + ToplamTutar;
                ToplamMiktar = ToplamMiktar + stok.Miktar;
            }

            dataGridViewSiparis.DataSource = tablo;
            dataGridViewSiparis.Columns[0].Visible = false;
            dataGridViewSiparis.Columns[1].Width = 200;
            dataGridViewSiparis.Columns[1].DefaultCellStyle.ForeColor = Color.Brown;
            dataGridViewSiparis.Columns[4].DefaultCellStyle.BackColor = Color.Cornsilk;


            dataGridViewSiparis.Columns[4].HeaderCell.Style.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            // The discount is subtracted only for display; ToplamTutar itself stays undiscounted.
            labelToplamTutar.Text = Public.ParaFormatla(ToplamTutar - MasaList[0].Iskonto) + " TL";
            labelToplamTutar2.Text = labelToplamTutar.Text;
            labelToplamMiktar.Text = ToplamMiktar + " adet";

        }
        /// <summary>
        /// Takes one unit off the selected line, removing the line when it reaches 1; for example 3
        /// becomes 2. Only users whose Yetki text contains the given phrase may do this.
        /// </summary>
        private void dataGridViewSiparis_DoubleClick(object sender, EventArgs e)
        {

            if (Public.AktifKullanici.Yetki.IndexOf("Masa/Oda Siparişi silebilsin") != -1)
            {



                if (dataGridViewSiparis.Rows.Count > 0)
                {
                    // The grid is full-row, single-select, so SelectedRows[0] is the clicked line,
                    // and Cells[0] is its hidden ID.
                    DaStok Stok = SiparisList.Where(t => t.ID == Convert.ToInt32(dataGridViewSiparis.SelectedRows[0].Cells[0].Value)).ToList()[0];
                    if (Stok.Miktar == 1)
                    {
                        SiparisList.Remove(Stok);
                    }
                    else
                    {
                        SiparisList.Where(t => t.ID == Convert.ToInt32(dataGridViewSiparis.SelectedRows[0].Cells[0].Value)).ToList()[0].Miktar = SiparisList.Where(t => t.ID == Convert.ToInt32(dataGridViewSiparis.SelectedRows[0].Cells[0].Value)).ToList()[0].Miktar - 1;
                    }
                    SiparisListele();
                }
            }
            else
            {
                MessageBox.Show("Sipariş iptal etme yetkiniz yoktur.");
            }
        }
        /// <summary>
        /// Saves the header with the undiscounted totals from the last SiparisListele, then
        /// replaces the stored lines. All of the table's lines are deleted and each SiparisList
        /// entry is inserted again, so removed lines disappear from storage too.
        /// </summary>
        private void buttonKaydet_Click(object sender, EventArgs e)
        {
            MasaList[0].ToplamMiktar = ToplamMiktar;
            MasaList[0].ToplamTutar = ToplamTutar;
            new DaSiparisTek().Guncelle(MasaList[0]);


            new DaSiparis().SilSiparisTekID(MasaList[0].ID);
            foreach (DaStok stok in SiparisList)
            {
                DaSiparis S = new DaSiparis();
                S.Fiyat = stok.Fiyat;
                S.Miktar = stok.Miktar;
                S.StokAdi = stok.Adi;
                S.StokID = stok.ID;
                // Extra lines keep their negative made-up ID as StokID.
                S.ToplamTutar = stok.Fiyat * stok.Miktar;
                S.SiparisTekID = MasaList[0].ID;

                new DaSiparis().Ekle(S);
            }
            this.Close();


        }
        /// <summary>
        /// Settles the bill from the stored header and lines, not from SiparisList, so edits that
        /// buttonKaydet_Click has not yet saved do not reach the report. Order matters: the report
        /// is inserted, read back for its ID, given its lines, optionally printed, and only then
        /// are the table's header and lines deleted.
        /// </summary>
        private void buttonHesapKes_Click(object sender, EventArgs e)
        {
            DaSiparisTek Siparis = MasaList[0];
            DaRapor Rapor = new DaRapor();
            Rapor.Adres = Siparis.Adres;
            Rapor.AdSoyad = Siparis.AdSoyad;
            Rapor.EmanetVarmi = Siparis.EmanetVarmi;
            Rapor.MusteriID = Siparis.MusteriID;
            Rapor.SiparisNot = Siparis.SiparisNot;
            Rapor.Tarih = DateTime.Now;
            Rapor.Telefon = Siparis.Telefon;
            Rapor.ToplamMiktar = Siparis.ToplamMiktar;
            Rapor.ToplamTutar = Siparis.ToplamTutar;
            Rapor.BorcBakiye = Siparis.BorcBakiye;
            Rapor.Tip = "Masa";
            Rapor.Adres2 = Siparis.Adres2;
            Rapor.Kullanici = Siparis.Kullanici;
            Rapor.Kullanici2 = Public.AktifKullanici.KullaniciAdi;
            Rapor.SecilenAdres = "Adres1";
            Rapor.Iskonto = Siparis.Iskonto;
            Rapor.OdemeSekli = comboBoxOdemeSekli.Text;
            Rapor.ServisPersonelAd = "";
            new DaRapor().Ekle(Rapor);

            // Finds the new report's ID as the newest report with this MusteriID and Telefon (ID
            // DESC, first row).
            DaRapor Rapor2 = new DaRapor().HepsiniGetir(null, Rapor.MusteriID, null, null, null, Rapor.Telefon, null, null, null, null, null, "ID DESC")[0];

            List<DaSiparis> Siparisler = new DaSiparis().HepsiniGetir(null, null, null, Siparis.ID);

            foreach (DaSiparis s in Siparisler)
            {
                DaRaporSiparis RaporSiparis = new DaRaporSiparis();
                RaporSiparis.Fiyat = s.Fiyat;
                RaporSiparis.Miktar = s.Miktar;
                RaporSiparis.RaporID = Rapor2.ID;
                RaporSiparis.StokAdi = s.StokAdi;
                RaporSiparis.StokID = s.StokID;
                RaporSiparis.ToplamTutar = s.ToplamTutar;
                RaporSiparis.Tarih = DateTime.Now;
                new DaRaporSiparis().Ekle(RaporSiparis);

            }

            // Printing takes DaStok objects, so the stored lines are converted with Sira 0.
            List<DaStok> Siparis2 = new List<DaStok>();

            foreach (DaSiparis s in Siparisler)
            {
                DaStok DS = new DaStok();
                DS.Adi = s.StokAdi;
                DS.Fiyat = s.Fiyat;
                DS.Miktar = s.Miktar;
                DS.Sira = 0;
                Siparis2.Add(DS);
            }

            if (checkBoxFisYazdir.Checked)
            {
                Public.YazicidanSiparisCiktisiAl(Siparis2, Siparis);
            }
            new DaSiparisTek().Sil(Siparis.ID);
            new DaSiparis().SilSiparisTekID(Siparis.ID);

            this.Close();





        }
        private void listBoxGruplar_SelectedIndexChanged(object sender, EventArgs e)
        {
            StokGetir(textBoxStokFiltrele.Text, listBoxGruplar.Text);
        }

        private void textBoxIskonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Public.TextboxKeypress(e);
        }

        /// <summary>
        /// Each change stores the discount at once and refreshes the labels. Text that does not
        /// parse as a double, including an empty box, counts as 0.
        /// </summary>
        private void textBoxIskonto_TextChanged(object sender, EventArgs e)
        {
            double iskonto;
            if (!double.TryParse(textBoxIskonto.Text, out iskonto))
            {
                iskonto = 0;
            }
            MasaList[0].Iskonto = iskonto;
            new DaSiparisTek().Guncelle(MasaList[0]);
            SiparisListele();

        }

        /// <summary>
        /// Opens the edit panel in add mode. The "Ekle" text on the hidden label is what
        /// buttonSiparisDuzenleKaydet_Click checks to choose adding over editing. The delete button
        /// ends up hidden.
        /// </summary>
        private void buttonSiparislerEkstraEkle_Click(object sender, EventArgs e)
        {
            panelSiparisDuzenle.Visible = true;
            labelSiparisDuzenleIslem.Text = "Ekle";
            buttonSiparisDuzenleSil.Visible = true;
            buttonSiparisDuzenleKaydet.Text = "EKLE";
            textBoxSiparisDuzenleFiyat.Text = "0";
            textBoxSiparisDuzenleAdet.Text = "1";
            textBoxSiparisDuzenleUrunAdi.Text = "";
            buttonSiparisDuzenleSil.Visible = false;

        }

        private void buttonSiparisDuzenleFiyatEksilt_Click(object sender, EventArgs e)
        {
            double fiyat = Convert.ToDouble(textBoxSiparisDuzenleFiyat.Text);
            textBoxSiparisDuzenleFiyat.Text = (fiyat - 0.50) + "";
        }

        /// <summary>
        /// Steps the quantity by one; Convert.ToInt32 throws on text that is not an integer.
        /// </summary>
        private void buttonSiparisDuzenleAdetEksilt_Click(object sender, EventArgs e)
        {
            int miktar = Convert.ToInt32(textBoxSiparisDuzenleAdet.Text);
            textBoxSiparisDuzenleAdet.Text = (miktar - 1) + "";
        }

        private void buttonSiparisDuzenleFiyatArttir_Click(object sender, EventArgs e)
        {
            double fiyat = Convert.ToDouble(textBoxSiparisDuzenleFiyat.Text);
            textBoxSiparisDuzenleFiyat.Text = (fiyat + 0.50) + "";
        }

        private void buttonSiparisDuzenleAdetArttir_Click(object sender, EventArgs e)
        {
            int miktar = Convert.ToInt32(textBoxSiparisDuzenleAdet.Text);
            textBoxSiparisDuzenleAdet.Text = (miktar + 1) + "";
        }
        /// <summary>
        /// Removes the selected grid line entirely, but only when the panel is in "Düzenle" mode
        /// and the grid has rows.
        /// </summary>
        private void buttonSiparisDuzenleSil_Click(object sender, EventArgs e)
        {
            if (dataGridViewSiparis.Rows.Count > 0 && labelSiparisDuzenleIslem.Text == "Düzenle")
            {
                DaStok Stok = SiparisList.Where(t => t.ID == Convert.ToInt32(dataGridViewSiparis.SelectedRows[0].Cells[0].Value)).ToList()[0];
                SiparisList.Remove(Stok);
                SiparisListele();
                panelSiparisDuzenle.Visible = false;

            }

        }

        /// <summary>
        /// In "Düzenle" mode it overwrites the selected line's quantity, price and name; otherwise
        /// it appends an extra line. The extra line's ID is one below the smaller of 0 and the
        /// lowest existing ID: IDs {3,7} give -1, {3,-1} give -2, and an empty order gives -1.
        /// </summary>
        private void buttonSiparisDuzenleKaydet_Click(object sender, EventArgs e)
        {
            if (dataGridViewSiparis.Rows.Count > 0 || labelSiparisDuzenleIslem.Text == "Ekle")
            {
                panelSiparisDuzenle.Visible = false;
                if (labelSiparisDuzenleIslem.Text == "Düzenle")
                {
                    SiparisList.Where(t => t.ID == Convert.ToInt32(dataGridViewSiparis.SelectedRows[0].Cells[0].Value)).ToList()[0].Miktar = Convert.ToInt32(textBoxSiparisDuzenleAdet.Text);
                    SiparisList.Where(t => t.ID == Convert.ToInt32(dataGridViewSiparis.SelectedRows[0].Cells[0].Value)).ToList()[0].Fiyat = Convert.ToDouble(textBoxSiparisDuzenleFiyat.Text);
                    SiparisList.Where(t => t.ID == Convert.ToInt32(dataGridViewSiparis.SelectedRows[0].Cells[0].Value)).ToList()[0].Adi = textBoxSiparisDuzenleUrunAdi.Text;
                }
                else
                {
                    DaStok DaStok = new DaStok();
                    DaStok.Adi = textBoxSiparisDuzenleUrunAdi.Text;
                    DaStok.Fiyat = Convert.ToDouble(textBoxSiparisDuzenleFiyat.Text);
                    // A made-up ID for an extra item: one below the lowest ID in the order and below
                    // zero, so it matches no product and no other line.
                    DaStok.ID = Math.Min(0, SiparisList.Select(t => t.ID).DefaultIfEmpty().Min()) - 1;
                    // The quantity is parsed with Convert.ToInt16, so it must fit in a 16-bit
                    // integer or an exception is thrown.
                    DaStok.Miktar = Convert.ToInt16(textBoxSiparisDuzenleAdet.Text);
                    SiparisList.Add(DaStok);
                }
                SiparisListele();
            }
        }

       

        /// <summary>
        /// A single click on a grid row runs the same unit-removal logic as a double click,
        /// including the permission check.
        /// </summary>
        private void dataGridViewSiparis_Click(object sender, EventArgs e)
        {
            dataGridViewSiparis_DoubleClick(null, null);
        }
    }
}
