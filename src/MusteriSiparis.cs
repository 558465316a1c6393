/*
 * Builds a new phone order or edits a saved one. On load it either reads a stored order and its
 * lines, when Islem is "Duzenle" and SiparisTekID is set, or starts a new order from the caller ID
 * text in GelenVeri, and then fills the form. SiparisList holds the order lines and StokList holds
 * the products on show. Clicking a product adds to SiparisList, clicking a grid row takes from it,
 * and each change goes through SiparisListele, which recomputes the totals. buttonKaydet_Click
 * copies the form into the shared Siparis object, saves the header before the lines, can print a
 * receipt, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;
using System.IO;

namespace MusteriYonetimi
{
    public partial class MusteriSiparis : Form
    {
        public string NeredenGeliyor;
        /// <summary>
        /// Caller ID text for a new order; MusteriSiparis_Load cuts the phone number out of it.
        /// </summary>
        public string GelenVeri;
        /// <summary>
        /// "Duzenle" loads and later updates the stored order named by SiparisTekID; any other
        /// value, null included, makes a new order.
        /// </summary>
        public string Islem;
        /// <summary>
        /// Parsed with Convert.ToInt32 only when Islem is "Duzenle".
        /// </summary>
        public string SiparisTekID;
        /// <summary>
        /// Order lines as DaStok objects whose Miktar is the ordered quantity; a line added from
        /// the product list is the same object as its StokList entry.
        /// </summary>
        public List<DaStok> SiparisList = new List<DaStok>();
        public List<DaStok> StokList = new List<DaStok>();
        /// <summary>
        /// Recomputed by SiparisListele from SiparisList; buttonKaydet_Click stores whatever the
        /// last recompute left, with the discount already subtracted.
        /// </summary>
        double ToplamTutar = 0;
        double ToplamMiktar = 0;
        /// <summary>
        /// The order header being built and saved; a MusteriID of 0 means no customer is linked
        /// yet, which buttonKaydet_Click checks.
        /// </summary>
        DaSiparisTek Siparis = new DaSiparisTek();

        public MusteriSiparis()
        {
            InitializeComponent();
        }

        private void MusteriSiparis_Load(object sender, EventArgs e)
        {
            labelKullanici.Text = "KULLANICI : " + Public.AktifKullanici.KullaniciAdi;

            // The empty first entry lets an order have no service staff, so a saved empty
            // ServisPersonelAd shows as this entry.
            comboBoxServisPersonel.Items.Add("");
            foreach (DaKullanici Kullanici in new DaKullanici().HepsiniGetir(null, null, null))
            {
                comboBoxServisPersonel.Items.Add(Kullanici.KullaniciAdi);
            }

            // "Hepsi" stands for all groups: StokGetir turns it into a null group filter.
            listBoxGruplar.Items.Add("Hepsi");
            foreach (DaGrupTanim Grup in new DaGrupTanim().HepsiniGetir(null, "Stok"))
            {
                listBoxGruplar.Items.Add(Grup.Adi);
            }
            // The product list starts on all groups.
            listBoxGruplar.SelectedIndex = 0;

            if (Islem == "Duzenle")
            {
                // A saved order is edited with its stored lines.
                Siparis = new DaSiparisTek().HepsiniGetir(ID: Convert.ToInt32(SiparisTekID))[0];
                foreach (DaSiparis I in new DaSiparis().HepsiniGetir(TekSiparisID: Siparis.ID))
                {
                    // Each stored line becomes a DaStok holding the stored name, price and
                    // quantity, so an edited order keeps the price it was taken at. Its ID is the
                    // product's ID, so later clicks on that product find this line.
                    DaStok Stok = new DaStok();
                    Stok.Adi = I.StokAdi;
                    Stok.Fiyat = I.Fiyat;
                    Stok.ID = I.StokID;
                    Stok.Miktar = I.Miktar;
                    SiparisList.Add(Stok);
                }
            }
            else
            {
                // A new order: the phone number is what follows "NMBR = " in the caller ID line;
                // a known number brings its customer's name and addresses (an empty one, none).
                Siparis.Telefon = GelenVeri.Substring(GelenVeri.IndexOf("NMBR = ") + 7).Trim();
                // New orders start on the first address; the choice is kept as the text "Adres1"
                // or "Adres2", which the receipt also reads.
                Siparis.SecilenAdres = "Adres1";
                List<DaMusteri> Musteri = new DaMusteri().HepsiniGetir(Telefon: Siparis.Telefon);
                if (Musteri.Count > 0 && Siparis.Telefon != "")
                {
                    Siparis.MusteriID = Musteri[0].ID;
                    Siparis.AdSoyad = Musteri[0].AdSoyad;
                    Siparis.Adres = Musteri[0].Adres1;
                    Siparis.Adres2 = Musteri[0].Adres2;
                }
            }

            // Open order windows are titled "AdSoyad/Telefon/ID" (AnaForm looks for it).
            this.Text = Siparis.AdSoyad + "/" + Siparis.Telefon + "/" + Siparis.ID;
            textBoxAdSoyad.Text = Siparis.AdSoyad;
            textBoxTelefon.Text = Siparis.Telefon;
            textBoxAdres1.Text = Siparis.Adres;
            textBoxAdres2.Text = Siparis.Adres2;
            // Only the exact value "Adres2" selects the second address; anything else, null
            // included, selects the first.
            radioButtonAdres2.Checked = Siparis.SecilenAdres == "Adres2";
            radioButtonAdres1.Checked = !radioButtonAdres2.Checked;
            textBoxSiparisNot.Text = Siparis.SiparisNot;
            checkBoxSiparisNotunuYaziciyaEkle.Checked = Siparis.SiparisNotunuYaziciyaEkle;
            checkBoxEmanet.Checked = Siparis.EmanetVarmi;
            checkBoxBorcBakiye.Checked = Siparis.BorcBakiye;
            comboBoxServisPersonel.Text = Siparis.ServisPersonelAd;
            // Iskonto is written in the current culture's number format, the same one
            // double.TryParse reads back in textBoxIskonto_TextChanged.
            textBoxIskonto.Text = Siparis.Iskonto + "";

            // The grid and totals are built after Siparis is filled, so an edited order opens with
            // its lines shown and its discount applied.
            SiparisListele();
            textBoxStokFiltrele.Focus();
        }
        private void textBoxStokFiltrele_TextChanged(object sender, EventArgs e)
        {
            // Both filters are applied together: the typed name and the selected group.
            StokGetir(textBoxStokFiltrele.Text, listBoxGruplar.Text);
        }
        private void listBoxGruplar_SelectedIndexChanged(object sender, EventArgs e)
        {
            StokGetir(textBoxStokFiltrele.Text, listBoxGruplar.Text);
        }
        void StokGetir(string Adi, string GrupAdi)
        {
            if (GrupAdi == "Hepsi")
            {
                GrupAdi = null;
            }

            // Items and images are cleared together so that item n and image n stay paired; the
            // ImageIndex set below relies on this.
            listViewStoklar.Items.Clear();
            listViewStoklar.View = View.LargeIcon;
            imageListStok.Images.Clear();
            Font f = SystemFonts.DefaultFont;
            // StokList is replaced on every call, so listViewStoklar_Click finds a product only
            // among the items shown now.
            StokList = new DaStok().HepsiniGetir(null, Adi, GrupAdi);
            foreach (DaStok stok in StokList)
            {
                if (!File.Exists(stok.Resim))
                {
                    // A product whose image file is missing gets the placeholder from the Resim
                    // folder under the current directory; the path is changed on the DaStok object
                    // itself.
                    stok.Resim = Path.Combine(Directory.GetCurrentDirectory(), "Resim", "ResimYok.png");
                }

                // Mono's ImageList reads an added image only when it first draws it, so it gets a
                // copy that is never disposed; the file's bitmap is disposed to release the file.
                using (Bitmap B = new Bitmap(stok.Resim))
                {
                    imageListStok.Images.Add(new Bitmap(B));
                }

                ListViewItem L = new ListViewItem();
                // Name and price go on two lines; a price of 12.5 shows as "12,5 TL" under a
                // Turkish culture.
                L.Text = stok.Adi + "\n" + Public.ParaFormatla(stok.Fiyat) + " TL";
                // Name holds the product ID as text; listViewStoklar_Click parses it back to find
                // the DaStok.
                L.Name = stok.ID + "";
                L.Font = new Font(f.FontFamily, f.Size, FontStyle.Bold);
                // The image just added is the last one: for the third product, Count is 3 and
                // ImageIndex is 2.
                L.ImageIndex = imageListStok.Images.Count - 1;
                L.BackColor = Color.BlanchedAlmond;
                listViewStoklar.Items.Add(L);
            }
        }
        private void listViewStoklar_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Raised only when the list view is owner-drawn; the item keeps its default look and
            // gets a dark gray frame around its bounds.
            e.DrawDefault = true;
            e.Graphics.DrawRectangle(Pens.DarkGray, e.Bounds);
        }
        private void listViewStoklar_Click(object sender, EventArgs e)
        {
            if (listViewStoklar.SelectedItems.Count > 0)
            {
                // A product clicked again raises its quantity by one instead of adding a row.
                DaStok Stok = StokList.Where(t => t.ID == Convert.ToInt32(listViewStoklar.SelectedItems[0].Name)).ToList()[0];
                // Lines are matched by ID, not by object, because StokList is rebuilt on each
                // filter change and the lines of an edited order are separate objects.
                DaStok Var = SiparisList.FirstOrDefault(t => t.ID == Stok.ID);
                if (Var != null)
                {
                    Var.Miktar = Var.Miktar + 1;
                }
                else
                {
                    // The clicked StokList object becomes the line itself, with its quantity set
                    // to 1 whatever the stock record held.
                    Stok.Miktar = 1;
                    SiparisList.Add(Stok);
                }
                SiparisListele();
            }
        }
        /// <summary>
        /// Rebuilds the grid from SiparisList on every change. Each line total is price times
        /// quantity, and the discount comes off the sum once. Example: 2 x 12.5 and 1 x 10 give 35
        /// TL and 3 adet; with Iskonto 5 the label shows 30 TL.
        /// </summary>
        void SiparisListele()
        {
            DataTable tablo = new DataTable();
            tablo.Columns.Add("ID");
            tablo.Columns.Add("Adı");
            tablo.Columns.Add("Miktar");
            tablo.Columns.Add("Fiyat");
            tablo.Columns.Add("Toplam");
            // The totals are fields, so they are zeroed first; without this each refresh would add
            // onto the last one.
            ToplamTutar = 0;
            ToplamMiktar = 0;
            foreach (DaStok stok in SiparisList)
            {
                tablo.Rows.Add(stok.ID, stok.Adi, stok.Miktar + " adet", Public.ParaFormatla(stok.Fiyat) + " TL", Public.ParaFormatla(stok.Fiyat * stok.Miktar) + " TL");
                ToplamTutar = (stok.Fiyat * stok.Miktar) + ToplamTutar;
                ToplamMiktar = ToplamMiktar + stok.Miktar;
            }
            // A phone order is stored with the discount taken off: AnaForm reports a delivered
            // one with its ToplamTutar and no discount.
            ToplamTutar = ToplamTutar - Siparis.Iskonto;

            dataGridViewSiparis.DataSource = tablo;
            // The hidden ID column has to stay first, because dataGridViewSiparis_Click reads the
            // product ID from cell 0; column indexes follow the order of Columns.Add above.
            dataGridViewSiparis.Columns[0].Visible = false;
            dataGridViewSiparis.Columns[1].Width = 200;
            dataGridViewSiparis.Columns[1].DefaultCellStyle.ForeColor = Color.Brown;
            dataGridViewSiparis.Columns[4].DefaultCellStyle.BackColor = Color.Cornsilk;
            labelToplamTutar.Text = Public.ParaFormatla(ToplamTutar) + " TL";
            labelToplamMiktar.Text = ToplamMiktar + " adet";
        }
        private void dataGridViewSiparis_Click(object sender, EventArgs e)
        {
            // A click on a row takes off one unit; at quantity one the line is removed.
            if (dataGridViewSiparis.SelectedRows.Count > 0)
            {
                // The row's line is found in SiparisList by the product ID held in the hidden cell
                // 0.
                DaStok Stok = SiparisList.Where(t => t.ID == Convert.ToInt32(dataGridViewSiparis.SelectedRows[0].Cells[0].Value)).ToList()[0];
                if (Stok.Miktar == 1)
                {
                    SiparisList.Remove(Stok);
                }
                else
                {
                    // Example: a quantity of 3 becomes 2 and the line stays.
                    Stok.Miktar = Stok.Miktar - 1;
                }
                SiparisListele();
            }
        }
        private void textBoxIskonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, control keys and the culture's decimal separator get through.
            e.Handled = Public.TextboxKeypress(e);
        }
        private void textBoxIskonto_TextChanged(object sender, EventArgs e)
        {
            double iskonto;
            // Text that doesn't parse, such as empty text, two separators or pasted letters,
            // counts as no discount; the total is recomputed on every edit.
            if (!double.TryParse(textBoxIskonto.Text, out iskonto))
            {
                iskonto = 0;
            }
            Siparis.Iskonto = iskonto;
            SiparisListele();
        }
        private void buttonKaydet_Click(object sender, EventArgs e)
        {
            // Both fields are checked after trimming, so text made only of spaces is refused.
            if (textBoxAdSoyad.Text.Trim() == "" || textBoxTelefon.Text.Trim() == "")
            {
                MessageBox.Show("Ad Soyad ve Telefon giriniz.");
                return;
            }
            if (SiparisList.Count == 0)
            {
                MessageBox.Show("Sipariş eklemek için ürün seçiniz.");
                return;
            }

            // Form values are copied into Siparis only now, so the phone box's value is stored
            // rather than the number read from the caller ID.
            Siparis.AdSoyad = textBoxAdSoyad.Text;
            Siparis.Telefon = textBoxTelefon.Text;
            Siparis.Adres = textBoxAdres1.Text;
            Siparis.Adres2 = textBoxAdres2.Text;
            Siparis.SecilenAdres = radioButtonAdres2.Checked ? "Adres2" : "Adres1";
            Siparis.SiparisNot = textBoxSiparisNot.Text;
            Siparis.SiparisNotunuYaziciyaEkle = checkBoxSiparisNotunuYaziciyaEkle.Checked;
            Siparis.EmanetVarmi = checkBoxEmanet.Checked;
            Siparis.BorcBakiye = checkBoxBorcBakiye.Checked;
            Siparis.ServisPersonelAd = comboBoxServisPersonel.Text;
            // This Tip must stay "Telefon", because the new order's ID is looked up by it below.
            Siparis.Tip = "Telefon";
            Siparis.ToplamMiktar = ToplamMiktar;
            // This is the value from the last SiparisListele, already net of the discount.
            Siparis.ToplamTutar = ToplamTutar;

            // An unknown number becomes a customer, and the order gets its ID.
            if (Siparis.MusteriID == 0)
            {
                List<DaMusteri> Musteri = new DaMusteri().HepsiniGetir(Telefon: Siparis.Telefon);
                if (Musteri.Count == 0)
                {
                    DaMusteri M = new DaMusteri();
                    M.AdSoyad = Siparis.AdSoyad;
                    M.Telefon = Siparis.Telefon;
                    M.Adres1 = Siparis.Adres;
                    M.Adres2 = Siparis.Adres2;
                    new DaMusteri().Ekle(M);
                    // The new customer is read back by phone to get its ID.
                    Musteri = new DaMusteri().HepsiniGetir(Telefon: Siparis.Telefon);
                }
                Siparis.MusteriID = Musteri[0].ID;
            }

            if (Islem == "Duzenle")
            {
                new DaSiparisTek().Guncelle(Siparis);
            }
            else
            {
                // Status, time and user are set only for a new order, so an edit keeps the stored
                // ones; Tarih is stored as text in the current culture.
                Siparis.Durum = "Yeni Sipariş";
                Siparis.Tarih = DateTime.Now.ToString();
                Siparis.Kullanici = Public.AktifKullanici.KullaniciAdi;
                new DaSiparisTek().Ekle(Siparis);
                // Ekle does not hand back the new ID: it is the newest phone order for this number.
                Siparis.ID = new DaSiparisTek().HepsiniGetir(Telefon: Siparis.Telefon, Tip: "Telefon").Max(t => t.ID);
            }

            // The lines are rewritten: the stored ones are deleted and SiparisList is inserted.
            new DaSiparis().SilSiparisTekID(Siparis.ID);
            foreach (DaStok stok in SiparisList)
            {
                DaSiparis S = new DaSiparis();
                S.Fiyat = stok.Fiyat;
                S.Miktar = stok.Miktar;
                S.StokAdi = stok.Adi;
                S.StokID = stok.ID;
                // Line totals carry no discount; the discount is kept only on the header.
                S.ToplamTutar = stok.Fiyat * stok.Miktar;
                S.SiparisTekID = Siparis.ID;
                new DaSiparis().Ekle(S);
            }

            if (checkBoxFisYazdir.Checked)
            {
                // The receipt is printed from the lines and header just saved.
                Public.YazicidanSiparisCiktisiAl(SiparisList, Siparis);
            }
            this.Close();
        }
    }
}
