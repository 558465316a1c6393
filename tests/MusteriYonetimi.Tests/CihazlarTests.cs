/*
 * The tests drive the program's built-in web server by running one HttpProcessor on an accepted
 * loopback socket, sending a raw HTTP request and reading the whole reply as text. With these
 * pages they check login, table and group pages, order lines added and removed through links, and
 * image upload into the Resim folder. The receipt text is checked through the private
 * Public.FisMetni, reached by reflection. The caller-ID handler and the SMS tab are driven on an
 * AnaForm that is never shown. The SMS tab sends to an HttpListener on a free loopback port that
 * records each request.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Axcidv5callerid;
using MusteriYonetimi.DataAccess;
using Xunit;

namespace MusteriYonetimi.Tests
{
    public class CihazlarTests
    {
        /// <summary>
        /// The login query that opens the table pages in these tests; other page paths are appended
        /// to it.
        /// </summary>
        const string Giris = "/GirisYap/?Kadi=BRAVAVIO&Sifre=BRAVAVIO";

        // The web server's own request handling on an accepted socket of a port of our own.
        static string Iste(string yol, byte[] govde = null)
        {
            // Port 0 lets the system pick a free port, so tests running side by side cannot
            // collide.
            TcpListener dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            using (TcpClient istemci = new TcpClient())
            {
                istemci.Connect(IPAddress.Loopback, ((IPEndPoint)dinleyici.LocalEndpoint).Port);
                // Only one connection is needed, so the listener stops as soon as it is accepted.
                TcpClient kabul = dinleyici.AcceptTcpClient();
                dinleyici.Stop();
                // The server's process method handles the accepted socket on a background thread,
                // so a request that hangs cannot keep the test process alive.
                new Thread(new SimpleHttpServer.HttpProcessor(kabul, new SimpleHttpServer.MyHttpServer(0)).process) { IsBackground = true }.Start();
                // Bounds ReadToEnd below to 60 seconds if the server never closes the connection.
                istemci.ReceiveTimeout = 60000;
                NetworkStream akis = istemci.GetStream();
                // A GET without a body, or a POST whose Content-Length is the body's byte count.
                string ust = (govde == null ? "GET " : "POST ") + yol + " HTTP/1.1\r\nHost: 127.0.0.1\r\n" + (govde == null ? "" : "Content-Length: " + govde.Length + "\r\n") + "\r\n";
                // ust.Length equals the byte count only because every character is ASCII; paths
                // with other letters must be percent-encoded, as the tests below do.
                akis.Write(Encoding.ASCII.GetBytes(ust), 0, ust.Length);
                if (govde != null) akis.Write(govde, 0, govde.Length);
                // ReadToEnd returns once the server closes the connection, giving status line,
                // headers and page.
                return new StreamReader(akis, Encoding.UTF8).ReadToEnd();
            }
        }

        /// <summary>
        /// A fresh database has the demo tables; MASA 2 is renamed "Çardak" and put into the
        /// "Bahçe" table group.
        /// </summary>
        [Fact]
        public void GirisSayfasiVeMasalarGruplariyla()
        {
            TestDb.Yeni();
            Public.Ayar.IsletmeAdi = "Lezzet Durağı";
            // The login page shows the business name taken from Public.Ayar.
            Assert.Contains("Lezzet Durağı", Iste("/"));

            new DaGrupTanim().Ekle(new DaGrupTanim { Adi = "Bahçe", Tip = "Masa" });
            new DaMasaOzellestirme().Ekle(new DaMasaOzellestirme { EskiAdi = "MASA 2", YeniAdi = "Çardak", GrupAdi = "Bahçe" });
            string masalar = Iste(Giris);
            Assert.Contains("LÜTFEN MASA SEÇİNİZ", masalar);
            Assert.Contains(">Bahçe</div>", masalar);
            Assert.Contains("MASA 1</div>", masalar);
            Assert.Contains("Çardak</div>", masalar);
            // A renamed table appears only under its new name.
            Assert.DoesNotContain("MASA 2", masalar);

            // The group's generated ID, read back from the database, selects that group's tables.
            string grup = Iste(Giris + "&MasaGruplari&" + new DaGrupTanim().HepsiniGetir(null, "Masa")[0].ID);
            Assert.Contains("Çardak</div>", grup);
            Assert.DoesNotContain("MASA 1</div>", grup);

            // A wrong password gets a script that sends the browser back to "/" and no table page.
            string yanlis = Iste("/GirisYap/?Kadi=BRAVAVIO&Sifre=yanlis");
            Assert.Contains("window.location=\"/\"", yanlis);
            Assert.DoesNotContain("LÜTFEN MASA", yanlis);

            // The links carry a session key in place of the password, and it opens the pages.
            Assert.DoesNotContain("Sifre=BRAVAVIO", masalar);
            // The regex takes MASA_1's order link from the table page, and following it opens that
            // table's order page.
            Assert.Contains("MASA 1</b> SİPARİŞ SEÇİNİZ", Iste(Regex.Match(masalar, "href='(/GirisYap/[^']*&SiparisSec&MASA_1&[^']*)'").Groups[1].Value));

            // The form sends its values URL-encoded.
            new DaKullanici().Ekle(new DaKullanici { KullaniciAdi = "Ayşe", Sifre = Public.SifreleEncryptToBase64("çay saati"), Yetki = "0" });
            // The user above with name and password percent-encoded, "+" standing for the space,
            // must log in.
            Assert.Contains("LÜTFEN MASA SEÇİNİZ", Iste("/GirisYap/?Kadi=Ay%C5%9Fe&Sifre=%C3%A7ay+saati"));

            // Each request keeps its own user: another request's login leaves this thread's as it was.
            SimpleHttpServer.Kadi = "Ayşe";
            Iste(Giris);
            Assert.Equal("Ayşe", SimpleHttpServer.Kadi);

            // A client that closes before a whole line has come ends its request's thread.
            TcpListener dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            TcpClient istemci = new TcpClient();
            istemci.Connect(IPAddress.Loopback, ((IPEndPoint)dinleyici.LocalEndpoint).Port);
            Thread istek = new Thread(new SimpleHttpServer.HttpProcessor(dinleyici.AcceptTcpClient(), new SimpleHttpServer.MyHttpServer(0)).process) { IsBackground = true };
            dinleyici.Stop();
            istek.Start();
            // Eight bytes, part of a request line with no line end, then the client closes.
            istemci.GetStream().Write(Encoding.ASCII.GetBytes("GET / HT"), 0, 8);
            istemci.Close();
            // The processing thread must end within 10 seconds instead of waiting for the rest of
            // the line.
            Assert.True(istek.Join(10000));
        }

        /// <summary>
        /// A Kumpir at 5 is ordered twice from the mobile pages for MASA 3, then its line is
        /// removed through the order page's link.
        /// </summary>
        [Fact]
        public void MasaUrunleriSiparisEkleVeSil()
        {
            TestDb.Yeni();
            new DaGrupTanim().Ekle(new DaGrupTanim { Adi = "İçecek", Tip = "Stok" });
            int icecek = new DaGrupTanim().HepsiniGetir(null, "Stok")[0].ID;
            new DaStok().Ekle(new DaStok { Adi = "Kumpir", Fiyat = 5 });
            // Ayran belongs to the "İçecek" stock group; Kumpir has none.
            new DaStok().Ekle(new DaStok { Adi = "Ayran", Fiyat = 3, GrupAdi = "İçecek", GrupID = icecek });
            DaStok kumpir = new DaStok().HepsiniGetir(Adi: "Kumpir")[0];
            DaSiparisAyar ayar = new DaSiparisAyar().HepsiniGetir()[0];
            // With both alerts on, a mobile order must set the alert text and the sound flag.
            ayar.MobilKullaniciSiparisEklerseSagAltUyari = ayar.MobilKullaniciSiparisEklerseSesliUyari = true;
            new DaSiparisAyar().Guncelle(ayar);
            // Reset so the asserts see only what the request sets.
            Public.MobilKullaniciYeniSiparisEkledimiMesaj = "";
            Public.MobilKullaniciSiparisEklerseSesliUyari = false;

            // Order for MASA 3 of the Kumpir's stock ID with group 0; the quantity is appended
            // last.
            string ekle = Giris + "&SiparisSec&MASA_3&SiparisEkle&" + kumpir.ID + "&GrupSec&0&";
            Iste(ekle + "2");
            Assert.Equal("MASA 3 Kumpir ekledi (BRAVAVIO)", Public.MobilKullaniciYeniSiparisEkledimiMesaj);
            Assert.True(Public.MobilKullaniciSiparisEklerseSesliUyari);
            // Quantities 2 and 3 go into a single line: 5 pieces × 5 = 25, and the table order's
            // total is also 25.
            Iste(ekle + "3");
            DaSiparisTek masa = Assert.Single(new DaSiparisTek().HepsiniGetirMasa(null, null, "MASA 3", null, "Masa"));
            DaSiparis satir = Assert.Single(new DaSiparis().HepsiniGetir(TekSiparisID: masa.ID));
            Assert.Equal(5, satir.Miktar);
            Assert.Equal(25, satir.ToplamTutar);
            Assert.Equal(25, masa.ToplamTutar);

            // Group 0 lists every product: Kumpir's line and Ayran's button.
            string sayfa = Iste(Giris + "&SiparisSec&MASA_3&test1&test2&GrupSec&0&1");
            Assert.Contains("Kumpir  5 adet - 25 TL", sayfa);
            Assert.Contains(">Ayran</div>", sayfa);
            // With the İçecek group only Ayran is offered, while Kumpir's ordered line is still
            // listed.
            string grup = Iste(Giris + "&SiparisSec&MASA_3&test1&test2&GrupSec&" + icecek + "&1");
            Assert.Contains(">Ayran</div>", grup);
            Assert.DoesNotContain(">Kumpir</div>", grup);

            // Each listed line links to its removal.
            Iste(Regex.Match(sayfa, "href='(/GirisYap/[^']*&SiparisSil&" + satir.ID + ")'").Groups[1].Value);
            Assert.Empty(new DaSiparis().HepsiniGetir(TekSiparisID: masa.ID));
            Assert.Equal(0, new DaSiparisTek().HepsiniGetir(masa.ID)[0].ToplamTutar);
        }

        /// <summary>
        /// A PNG posted to /Resim/urun1 is written into the working folder's Resim directory as
        /// urun1.jpg.
        /// </summary>
        [Fact]
        public void ResimYuklenir()
        {
            string eski = Directory.GetCurrentDirectory();
            string dizin = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The Resim folder must exist in the working folder before the upload.
            Directory.CreateDirectory(Path.Combine(dizin, "Resim"));
            try
            {
                Directory.SetCurrentDirectory(dizin);
                MemoryStream png = new MemoryStream();
                // A 12×7 image, so its size can be checked after saving.
                using (Bitmap bmp = new Bitmap(12, 7)) bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                // The server answers with an HTTP/1.0 status line.
                Assert.StartsWith("HTTP/1.0 200 OK", Iste("/Resim/urun1", png.ToArray()));
                // Reading the file back proves it is a valid image of the posted size.
                using (Image resim = Image.FromFile(Path.Combine(dizin, "Resim", "urun1.jpg")))
                    Assert.Equal(new Size(12, 7), resim.Size);
            }
            finally
            {
                Directory.SetCurrentDirectory(eski);
                Directory.Delete(dizin, true);
            }
        }

        /// <summary>
        /// FisMetni is private and static, so it is reached by reflection with the item list and
        /// the order.
        /// </summary>
        [Fact]
        public void FisMetniSiparisiAnlatir()
        {
            TestDb.Yeni();
            Public.Ayar.IsletmeAdi = "Lezzet Durağı";
            MethodInfo fisMetni = typeof(Public).GetMethod("FisMetni", BindingFlags.NonPublic | BindingFlags.Static);
            List<DaStok> urunler = new List<DaStok> { new DaStok { Adi = "Çay", Fiyat = 5, Miktar = 2 }, new DaStok { Adi = "Simit", Fiyat = 4, Miktar = 3 } };
            // SecilenAdres "Adres2" picks the second address, so the first must not be printed.
            DaSiparisTek siparis = new DaSiparisTek { AdSoyad = "Ayşe Kaya", Telefon = "05321234567", Adres = "Birinci Cad.", Adres2 = "İkinci Sk.", SecilenAdres = "Adres2", Iskonto = 2, SiparisNot = "Acısız", SiparisNotunuYaziciyaEkle = true };

            string fis = (string)fisMetni.Invoke(null, new object[] { urunler, siparis });
            foreach (string beklenen in new[] { "Lezzet Durağı", "Ayşe Kaya 05321234567", "İkinci Sk.", "Çay  2 x 5 = 10 TL", "Simit  3 x 4 = 12 TL", "İskonto: 2 TL", "Toplam: 20 TL", "Not: Acısız" })
                Assert.Contains(beklenen, fis);
            Assert.DoesNotContain("Birinci Cad.", fis);

            siparis.SiparisNotunuYaziciyaEkle = false;
            // With SiparisNotunuYaziciyaEkle off, the note is left off the receipt.
            Assert.DoesNotContain("Acısız", (string)fisMetni.Invoke(null, new object[] { urunler, siparis }));
        }

        /// <summary>
        /// A call opens a MusteriSiparis window titled name/phone/open order ID; an unknown number
        /// gives an empty name and 0.
        /// </summary>
        [Fact]
        public void GelenCagriSiparisEkraniniAcar()
        {
            TestDb.Yeni();
            new DaSiparisTek().Ekle(new DaSiparisTek { AdSoyad = "Ali Veli", Telefon = "05551112233", Tip = "Telefon", Tarih = Public.TarihSaatGetirFormatla(null) });
            int siparisID = new DaSiparisTek().HepsiniGetir(Tip: "Telefon")[0].ID;
            AnaForm form = new AnaForm();
            Func<string, string> cagri = numara =>
            {
                // The caller-ID event is built with the incoming number and passed to the handler
                // as its event arguments.
                TestDb.Cagir(form, "axCIDv51_OnCallerID", null, new ICIDv5Events_OnCallerIDEvent(numara));
                return Application.OpenForms.OfType<MusteriSiparis>().Last().Text;
            };
            try
            {
                Assert.Equal("/05329998877/0", cagri("05329998877"));
                Assert.Equal("Ali Veli/05551112233/" + siparisID, cagri("05551112233"));
            }
            finally
            {
                // Windows opened by the calls are closed so they are not found by later tests.
                foreach (MusteriSiparis acik in Application.OpenForms.OfType<MusteriSiparis>().ToList()) acik.Close();
            }
        }

        /// <summary>
        /// Only the customer ticked in the SMS grid gets the message, sent to a local HTTP listener
        /// standing as the gateway.
        /// </summary>
        [Fact]
        public void SmsSecilenMusteriyeGider()
        {
            TestDb.Yeni();
            new DaMusteri().Ekle(new DaMusteri { AdSoyad = "Ali Veli", Telefon = "0555 111 22 33" });
            new DaMusteri().Ekle(new DaMusteri { AdSoyad = "Ayşe Kaya", Telefon = "05329998877" });
            // Takes a free port from the system, then frees it for the HttpListener.
            TcpListener bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            string adres = "http://127.0.0.1:" + ((IPEndPoint)bos.LocalEndpoint).Port + "/";
            bos.Stop();
            // The SMS gateway: answers ID:1 and keeps each request's message and numbers.
            HttpListener ag = new HttpListener();
            ag.Prefixes.Add(adres);
            ag.Start();
            List<string> istekler = new List<string>();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = ag.GetContext();
                        lock (istekler) istekler.Add(c.Request.QueryString["message"] + "|" + c.Request.QueryString["numbers"]);
                        byte[] cevap = Encoding.ASCII.GetBytes("ID:1");
                        c.Response.OutputStream.Write(cevap, 0, cevap.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception) { } // GetContext throws once the test stops the listener
            }) { IsBackground = true }.Start();
            // The handler appends "&message=…&numbers=…", so the gateway address already ends in a
            // query.
            Public.Ayar.SmsServer = adres + "?x=1";
            AnaForm form = new AnaForm();
            TabControl sekmeler = TestDb.Alan<TabControl>(form, "tabControl1");
            sekmeler.SelectedTab = TestDb.Alan<TabPage>(form, "tabPageSms");
            // Selecting the tab fills the SMS customer grid through this handler.
            TestDb.Cagir(form, "tabControl1_SelectedIndexChanged", null, EventArgs.Empty); // raised by a shown window
            DataGridView liste = TestDb.Alan<DataGridView>(form, "dataGridViewSmsMusteri");
            // Ticks "Seç" only on Ali Veli's row; Ayşe Kaya stays unselected.
            liste.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Ad Soyad"].Value + "" == "Ali Veli").Cells["Seç"].Value = true;
            TestDb.Alan<TextBox>(form, "textBoxSmsMesaj").Text = "Bugün indirim var";
            List<string> mesajlar = new List<string>();

            // Yes answers the confirmation box before sending.
            using (TestDb.Yanitla(DialogResult.Yes, mesajlar))
                TestDb.Cagir(form, "buttonSmsgonder_Click", null, EventArgs.Empty);
            // Stopping the listener makes GetContext throw and ends the gateway thread.
            ag.Stop();

            // The stored number "0555 111 22 33" goes out without its spaces, and Ayşe Kaya gets
            // nothing.
            Assert.Equal("Bugün indirim var|05551112233", Assert.Single(istekler));
            Assert.Equal("1 kişiye sms gönderildi", mesajlar.Last());
        }
    }
}
