/*
 * Runs a small HTTP/1.0 server over raw TCP that serves a phone-sized table-ordering web page: a
 * login form, a grid of tables with open totals, a product picker, and links that add, delete or
 * print order lines, plus a POST route that stores an uploaded picture as a JPEG.
 * MobilSunucu.Calistir builds a MyHttpServer and may start its listen loop on a thread; listen
 * starts one thread per connection running HttpProcessor.process. process parses the request line
 * and headers, then calls the server's GET or POST handler. Each request thread keeps its own
 * thread-static Kadi and Sifre, while the session dictionary is shared by all threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Drawing;

using MusteriYonetimi.DataAccess;
using System.Linq;

namespace MusteriYonetimi
{
    /// <summary>
    /// Outer container for the server types, the per-thread credentials and the shared session
    /// table; the constructor does nothing.
    /// </summary>
    public class SimpleHttpServer
    {
        public SimpleHttpServer()
        {

        }

        // Each request runs on its own thread, so each keeps its own user and password.
        [ThreadStatic]
        public static string Kadi = "";
        /// <summary>
        /// A ThreadStatic initializer runs only once, on the first thread that touches the field,
        /// so other threads start with null here; the GET handler assigns both fields before it
        /// reads them.
        /// </summary>
        [ThreadStatic]
        public static string Sifre = "";
        // Session key -> user name: after a login the pages' links carry the key, not the password.
        static System.Collections.Concurrent.ConcurrentDictionary<string, string> Oturumlar = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
        /// <summary>
        /// Handles one accepted connection on its own thread, keeping the parsed request line,
        /// headers and the two streams for that request only.
        /// </summary>
        public class HttpProcessor
        {
            public System.Net.Sockets.TcpClient socket;
            public SimpleHttpServer.HttpServer srv;

            private System.IO.Stream inputStream;
            public System.IO.StreamWriter outputStream;

            public String http_method;
            public String http_url;
            public String http_protocol_versionstring;
            /// <summary>
            /// Keys are header names as sent, and Hashtable compares them case-sensitively, so the
            /// POST code finds only the exact spelling "Content-Length". A repeated header keeps
            /// its last value.
            /// </summary>
            public System.Collections.Hashtable httpHeaders = new System.Collections.Hashtable();

            /// <summary>
            /// 10 * 1024 * 1024 bytes; a larger declared POST body is refused before any of it is
            /// read.
            /// </summary>
            private static int MAX_POST_SIZE = 10485760;
            /// <summary>
            /// Chunk size for copying the POST body; each read asks for at most this many bytes.
            /// </summary>
            private const int BUF_SIZE = 4096;
            public HttpProcessor(System.Net.Sockets.TcpClient s, SimpleHttpServer.HttpServer srv)
            {

                socket = s;
                this.srv = srv;
            }
            /// <summary>
            /// Reads one header line a byte at a time, drops every CR and stops at LF, so "GET /
            /// HTTP/1.1\r\n" returns "GET / HTTP/1.1". Each byte becomes one char, so a multi-byte
            /// UTF-8 sequence comes out as several separate characters.
            /// </summary>
            private String streamReadLine(System.IO.Stream inputStream)
            {
                int next_char;
                string data = "";

                while (true)
                {
                    next_char = inputStream.ReadByte();

                    if (next_char == '\n') { break; }
                    if (next_char == '\r') { continue; }
                    // End of stream returns null even if some characters were already read, so a
                    // final line without LF is dropped.
                    if (next_char == -1) { return null; };

                    data += System.Convert.ToChar(next_char);
                }
                return data;
            }
            /// <summary>
            /// Runs the whole request in order: request line, then headers, then the handler for
            /// the method, then a flush and a close. The order matters because each step reads on
            /// from where the previous one stopped on the shared input stream.
            /// </summary>
            public void process()
            {

                inputStream = new System.IO.BufferedStream(socket.GetStream());
                // Input and output wrap the same network stream in separate buffers; nothing
                // written by the handlers reaches the client until the Flush below.
                outputStream = new System.IO.StreamWriter(new BufferedStream(socket.GetStream()));
                try
                {
                    parseRequest();
                    readHeaders();
                    // A method other than GET or POST writes nothing, so the client only sees the
                    // connection close.
                    if (http_method.Equals("GET"))
                    {
                        handleGETRequest();
                    }
                    else if (http_method.Equals("POST"))
                    {
                        handlePOSTRequest();
                    }

                    outputStream.Flush();
                }
                catch (Exception)
                {
                    // Any exception from parsing or a handler, such as a bad request line or a
                    // failed database lookup, ends in this 404-style response.
                    writeFailure();
                }
                inputStream = null; outputStream = null;
                // Closing the socket ends the response, which matters because writeSuccess sends
                // no Content-Length and clients read until close.
                socket.Close();
            }

            /// <summary>
            /// If the client closes before sending anything, streamReadLine returns null and Split
            /// throws, which process turns into the failure response.
            /// </summary>
            public void parseRequest()
            {
                String request = streamReadLine(inputStream);
                string[] tokens = request.Split(' ');
                // Exactly three space-separated tokens are required, so "GET /x HTTP/1.1" is
                // accepted but a URL holding a raw space is rejected.
                if (tokens.Length != 3)
                {
                    throw new Exception("invalid http request line");
                }
                // The method is upper-cased, so "get" is routed like "GET"; URL and version are
                // kept as sent.
                http_method = tokens[0].ToUpper();
                http_url = tokens[1];
                http_protocol_versionstring = tokens[2];
            }

            /// <summary>
            /// Reads "Name: value" lines until the blank line that ends the header block; if the
            /// stream ends first the loop just stops without error.
            /// </summary>
            public void readHeaders()
            {
                String line;
                while ((line = streamReadLine(inputStream)) != null)
                {
                    if (line.Equals(""))
                    {
                        return;
                    }

                    // Splits at the first colon only, so a value such as "Host: a:8080" keeps its
                    // own colon.
                    int separator = line.IndexOf(':');
                    if (separator == -1)
                    {
                        throw new Exception("invalid http header line: " + line);
                    }
                    String name = line.Substring(0, separator);
                    int pos = separator + 1;
                    // Only spaces right after the colon are skipped: "Content-Length:   42" gives
                    // name "Content-Length" and value "42". Tabs and trailing spaces are kept.
                    while ((pos < line.Length) && (line[pos] == ' '))
                    {
                        pos++; // strip any spaces
                    }

                    string value = line.Substring(pos, line.Length - pos);
                    httpHeaders[name] = value;
                }

            }

            public void handleGETRequest()
            {
                srv.handleGETRequest(this);
            }

            /// <summary>
            /// Copies exactly Content-Length bytes into memory and gives them to the server as a
            /// reader. With no Content-Length header, or a negative value, the handler gets an
            /// empty stream.
            /// </summary>
            public void handlePOSTRequest()
            {

                int content_len = 0;
                MemoryStream ms = new MemoryStream();

                if (this.httpHeaders.ContainsKey("Content-Length"))
                {
                    // A non-numeric length makes Convert.ToInt32 throw, which ends in the failure
                    // response.
                    content_len = Convert.ToInt32(this.httpHeaders["Content-Length"]);
                    if (content_len > MAX_POST_SIZE)
                    {
                        throw new Exception(String.Format(
                            "POST Content-Length({0}) too big for this simple server",
                            content_len));
                    }
                    byte[] buf = new byte[BUF_SIZE];
                    int to_read = content_len;
                    // Reads in chunks of at most 4096 bytes: for 10000 bytes the reads ask for
                    // 4096, 4096 and then 1808.
                    while (to_read > 0)
                    {
                        int numread = this.inputStream.Read(buf, 0, Math.Min(BUF_SIZE, to_read));
                        if (numread == 0)
                        {
                            if (to_read == 0)
                            {
                                break;
                            }
                            else
                            {
                                // A read of zero bytes before the declared length arrives means
                                // the peer closed, so the short body is rejected.
                                throw new Exception("client disconnected during post");
                            }
                        }
                        to_read -= numread;
                        ms.Write(buf, 0, numread);
                    }
                    // Rewound so the handler reads the body from its first byte.
                    ms.Seek(0, SeekOrigin.Begin);
                }
                srv.handlePOSTRequest(this, new StreamReader(ms));

            }

            /// <summary>
            /// Writes the status line and headers and the blank line that ends them; handlers must
            /// call this before writing any body text.
            /// </summary>
            public void writeSuccess(string content_type = "text/html")
            {
                outputStream.WriteLine("HTTP/1.0 200 OK");
                
                outputStream.WriteLine("Content-Type: " + content_type);
                outputStream.WriteLine("Connection: close");
                outputStream.WriteLine("");
            }

            public void writeFailure()
            {
                outputStream.WriteLine("HTTP/1.0 404 File not found");
                outputStream.WriteLine("Connection: close");
                outputStream.WriteLine("");
            }
        }

        /// <summary>
        /// Owns the listening socket and leaves the page logic to subclasses through the two
        /// abstract handlers.
        /// </summary>
        public abstract class HttpServer
        {

            protected int port;
            TcpListener listener;
            bool is_active = true;
            public HttpServer(int port)
            {
                this.port = port;
            }

            /// <summary>
            /// Blocks on this thread for as long as it runs. TcpListener(int) listens on every
            /// local IPv4 address. Each accepted client gets its own new thread, and the number of
            /// threads has no limit.
            /// </summary>
            public void listen()
            {
                listener = new TcpListener(port);
                listener.Start();
                while (is_active)
                {
                    TcpClient s = listener.AcceptTcpClient();
                    HttpProcessor processor = new HttpProcessor(s, this);
                    Thread thread = new Thread(new ThreadStart(processor.process));
                    thread.Start();
                    Thread.Sleep(1);
                }
            }

            public abstract void handleGETRequest(HttpProcessor p);
            public abstract void handlePOSTRequest(HttpProcessor p, StreamReader inputData);
        }

        /// <summary>
        /// Puts the ordering pages on GET and the picture upload on POST.
        /// </summary>
        public class MyHttpServer : HttpServer
        {
            public MyHttpServer(int port)
                : base(port)
            {
            }
            /// <summary>
            /// Builds every page from the URL alone. The success header is sent first. "/" gives
            /// the login form. Any URL containing "/GirisYap/" is parsed by position after "&amp;"
            /// and then routed by marker words. The routing uses separate ifs, not else-ifs, so one
            /// URL can run more than one branch.
            /// </summary>
            public override void handleGETRequest(HttpProcessor p)
            {
                p.writeSuccess();
                string HTML = "<style type=\"text/css\">";
                HTML += "body{ background-color:#d7d7d7; font-size:14px;font-family: Trebuchet MS;}";
                HTML += "input {padding:10px; font-weight:bold;  border:1px solid #666;}";
                HTML += "img {width:95%;border-radius:5px; height:70%;}";
                HTML += "</style>";
                string head = "<head>";
                head += "<meta http-equiv=\"Content-Type\" content=\"text/html; charset =utf-8\" />";
                head += "</head>";

                // The head and style are written before every body, so each page starts with the
                // same styling.
                p.outputStream.Write(head);
                p.outputStream.Write(HTML);

                // A one-character path, in practice "/", shows the login form.
                if (p.http_url.Length == 1)
                {
                    string HTMLFORM = "<div style='margin-left:auto; margin-right:auto; width:500px;'><div style='border:1px solid #999; padding:10px; font-size:37px; border-radius:5px; background-color:#ccc; text-align:center;'>" + Public.Ayar.IsletmeAdi + "</div><div style='padding-top:20px; padding-bottom:10px; text-align:center;'>Kullanıcı adı ve şifre giriniz</div>";//DEFAULT PAGE

                    // The relative GET action makes the browser request
                    // "/GirisYap/?Kadi=...&Sifre=...", the exact shape the parser below expects.
                    HTMLFORM += "<form method=\"get\" action=\"GirisYap/\">";
                    HTMLFORM += "<div style='padding-top:10px;'>Kullanıcı Adı: <input style='width:200px;' type=\"text\" name=\"Kadi\"></div>";
                    HTMLFORM += "<div style='padding-top:10px;'>Şifre : <input style='width:200px; margin-left:45px;' type=\"password\" name=\"Sifre\"></div>";
                    HTMLFORM += "<div style='padding-top:10px;margin-left:200px;'><input type=\"submit\" style'padding-left:100px;' value=\"GİRİŞ YAP\"></div></form>";

                    p.outputStream.Write("<body>" + HTMLFORM + "</body>");

                }

                if (p.http_url.IndexOf("/GirisYap/") != -1)
                {
                    // "/GirisYap/?" is 11 characters long, so this keeps only the query part after
                    // it.
                    string parametreler = p.http_url.Substring(11, p.http_url.Length - 11);//GİRİŞ YAP
                    // Fields are found by position, not by name. For
                    // "Kadi=u&Sifre=k&SiparisSec&MASA_3&test1&test2&GrupSec&0&1", index 2 is the
                    // action marker, 3 is the table or line ID, 5 is the stock ID when adding, 7
                    // is the category ID and 8 is the quantity.
                    string[] parametrelerx = parametreler.Split("&".ToCharArray());
                    // The "Kadi=" and "Sifre=" prefixes are removed by text replacement, and then
                    // URL-decoding turns '+' and %xx escapes back into characters.
                    SimpleHttpServer.Kadi = System.Net.WebUtility.UrlDecode(parametrelerx[0].Replace("Kadi=", null));
                    SimpleHttpServer.Sifre = System.Net.WebUtility.UrlDecode(parametrelerx[1].Replace("Sifre=", null));
                    // Either field empty sends the browser back to the login form through a script
                    // redirect.
                    if (string.IsNullOrEmpty(SimpleHttpServer.Kadi) || string.IsNullOrEmpty(SimpleHttpServer.Sifre))
                    {
                        p.outputStream.Write("<script>window.location=\"/\"; </script>");
                    }
                    else
                    {
                        string oturumKadi;
                        // The Sifre value is first tried as a session key. It counts as a session
                        // only if the key exists and maps to this same user name.
                        bool oturumVar = Oturumlar.TryGetValue(SimpleHttpServer.Sifre, out oturumKadi) && oturumKadi == SimpleHttpServer.Kadi;
                        // For a session the password argument is null. Otherwise the typed
                        // password is passed in its encrypted Base64 form. A non-empty result is
                        // treated as a successful login.
                        List<DaKullanici> _HepsiniGetirKullaniciSayisi = new DaKullanici().HepsiniGetir(null, SimpleHttpServer.Kadi, oturumVar ? null : Public.SifreleEncryptToBase64(SimpleHttpServer.Sifre));

                        if (_HepsiniGetirKullaniciSayisi.Count > 0)
                        {
                            if (!oturumVar)
                            {
                                // After a password login a new 32-hex-digit key ("N" format)
                                // replaces Sifre and is stored. Field 1 is rewritten too, so every
                                // link built below carries the key, and the next request takes the
                                // session path.
                                SimpleHttpServer.Sifre = Guid.NewGuid().ToString("N");
                                Oturumlar[SimpleHttpServer.Sifre] = SimpleHttpServer.Kadi;
                                parametrelerx[1] = "Sifre=" + SimpleHttpServer.Sifre;
                            }
                            // The table grid is shown only when the URL has none of the three
                            // action markers. Add links also contain "&SiparisSec&", so they skip
                            // the grid as well.
                            if (p.http_url.IndexOf("&SiparisSec&") == -1 && p.http_url.IndexOf("&SiparisSil&") == -1 && p.http_url.IndexOf("&SiparisYazdir&") == -1)
                            {
                                string GrupAdi = null;
                                // For "&MasaGruplari&" field 3 holds a group ID; its name then
                                // filters which tables are listed.
                                if (p.http_url.IndexOf("&MasaGruplari&") != -1)
                                {
                                    DaGrupTanim _GetirMasaAdi = new DaGrupTanim().HepsiniGetir(Convert.ToInt32(parametrelerx[3]), "Masa").ToList()[0];
                                    GrupAdi = _GetirMasaAdi.Adi;
                                }
                                // Open table orders; a table counts as occupied when an order's
                                // AdSoyad equals its shown name.
                                List<DaSiparisTek> _HepsiniGetir = new DaSiparisTek().HepsiniGetirMasa(null, null, null, null, "Masa");
                                List<DaGrupTanim> _HepsiniGetirGruplar = new DaGrupTanim().HepsiniGetir(null, "Masa");
                                string bgcolor = "background-color:#fff;";
                                string MASALAR = "<div style='width:98%;'><div style='border-radius:3px;   border:1px solid #666; height:40px; line-height:45px; font-size:25px; background-color:#eea; paddign:5px; text-align:center;'>LÜTFEN MASA SEÇİNİZ</div>";
                                MASALAR += "<div style=' height:50px; width:100%;'>";

                                List<DaMasaOzellestirme> MASAOZELLİKLERİ = new DaMasaOzellestirme().HepsiniGetir(null, null, null, GrupAdi);
                                string MasaAdi = "";
                                string renk = "";
                                // "All tables" links back with only the user and key, which drops
                                // any group filter.
                                MASALAR += "<a href='/GirisYap/?" + parametrelerx[0] + "&" + parametrelerx[1] + "'><div style=' margin-top:5px;margin-top:3px; padding:5px; font-size:19px; background-color:#fff; border-radius:5px; float:left; border:1px solid #999;'>BÜTÜN MASALAR</div></a>";
                                foreach (DaGrupTanim d in _HepsiniGetirGruplar)
                                    MASALAR += "<a href='/GirisYap/?" + parametrelerx[0] + "&" + parametrelerx[1] + "&MasaGruplari&" + d.ID.ToString() + "'><div style=' margin-top:5px;margin-top:3px; padding:5px; font-size:19px; background-color:#fff; border-radius:5px; float:left; border:1px solid #999;'>" + d.Adi + "</div></a>";
                                MASALAR += "</div>";
                                // Tables are numbered from 1 to MasaSayisi, so a setting of 12
                                // yields "MASA 1" to "MASA 12" before renaming.
                                for (int i = 1; i < Public.Ayar.MasaSayisi + 1; i++)
                                {
                                    MasaAdi = "MASA " + i.ToString();
                                    // A customisation whose EskiAdi matches the default name gives
                                    // the table its new shown name.
                                    if (MASAOZELLİKLERİ.Where(t => t.EskiAdi == MasaAdi).ToList().Count > 0)
                                    {
                                        DaMasaOzellestirme MASAOZ = MASAOZELLİKLERİ.Where(t => t.EskiAdi == MasaAdi).ToList()[0];
                                        MasaAdi = MASAOZ.YeniAdi;
                                    }

                                    // An occupied table is tinted blue and gets a badge with the
                                    // first matching order's total; otherwise both style values
                                    // are reset so no colour carries over from the previous table.
                                    if (_HepsiniGetir.Where(t => t.AdSoyad == MasaAdi).ToList().Count > 0)
                                    {
                                        bgcolor = "background-color:#bbdaf7;";
                                        renk = "<div style='position:absolute; margin-left:5px; margin-top:-5px;  color:red; width:100px; height:30px; line-height:30px; font-weight:bold; background-color:#fff; border:1px solid #ccc; border-radius:5px;  font-size:17px;'>" + Public.ParaFormatla(_HepsiniGetir.Where(t => t.AdSoyad == MasaAdi).ToList()[0].ToplamTutar) + " TL</div>"; ;
                                    }
                                    else
                                    {
                                        renk = "";
                                        bgcolor = "background-color:#fff;";
                                    }

                                    // With no group filter every table is listed. With a filter,
                                    // only tables matched by a customisation in that group are
                                    // listed.
                                    if (GrupAdi == null)
                                    {
                                        // The link sends the default "MASA_i" name rather than the
                                        // shown name, with category 0 and quantity 1 as starting
                                        // values.
                                        MASALAR += "<a href='/GirisYap/?Kadi=" + SimpleHttpServer.Kadi + "&Sifre=" + SimpleHttpServer.Sifre + "&SiparisSec&MASA_" + i.ToString() + "&test1&test2&GrupSec&0&1'><div style='float:left; " + bgcolor + " text-align:center; font-size:25px; height:30px;  height:100px; paddign:10px; padding-top:10px; line-height:100px; margin:3px; border-radius:3px; border:1px solid #999; width:24.1%;'>" + renk + MasaAdi + "</div></a>";//MASALAR

                                    }
                                    else
                                    {
                                        if (MASAOZELLİKLERİ.Where(t => t.EskiAdi == MasaAdi || t.YeniAdi == MasaAdi).ToList().Count > 0)
                                        {

                                            MASALAR += "<a href='/GirisYap/?Kadi=" + SimpleHttpServer.Kadi + "&Sifre=" + SimpleHttpServer.Sifre + "&SiparisSec&MASA_" + i.ToString() + "&test1&test2&GrupSec&0&1'><div style='float:left; " + bgcolor + " text-align:center; font-size:25px; height:30px;  height:100px; paddign:10px; padding-top:10px; line-height:100px; margin:3px; border-radius:3px; border:1px solid #999; width:24.1%;'>" + renk + MasaAdi + "</div></a>";//MASALAR
                                        }

                                    }

                                }
                                MASALAR += "<div>";
                                p.outputStream.Write(MASALAR);
                            }

                            if (p.http_url.IndexOf("&SiparisSec&") != -1)
                            {
                                // Turns "MASA_3" back into "MASA 3" and then looks up its shown
                                // name, which the orders are stored under.
                                string MasaAdi = parametrelerx[3].Replace("_", " ");
                                List<DaMasaOzellestirme> MASAOZELLİKLERİ = new DaMasaOzellestirme().HepsiniGetir(null, MasaAdi, null, null);
                                if (MASAOZELLİKLERİ.Count > 0)
                                {
                                    MasaAdi = MASAOZELLİKLERİ[0].YeniAdi;
                                }
                                string SECİLENMASA = "<a href='/GirisYap/?" + parametrelerx[0] + "&" + parametrelerx[1] + "'><div style='padding:3px; width:200px; height:50px; line-height:50px; border:1px solid #666; border-radius:3px; font-size:25px; background-color:#cea; font-weight:bold;'><< MASALAR</div></a>";
                                SECİLENMASA += "<div style='width:98%;'><div style='border-radius:3px;   border:1px solid #666; height:40px; line-height:45px; margin-top:5px; font-size:25px; background-color:#eea; paddign:5px; text-align:center;'><b>" + MasaAdi + "</b> SİPARİŞ SEÇİNİZ</div>";
                                // KATEGORİ

                                List<DaGrupTanim> KATEGORİLER = new DaGrupTanim().HepsiniGetir(null, "Stok");
                                SECİLENMASA += "<div style='height:85px; border-radius:5px; padding:3px; background-color:#fff; width:99.5%;'>";
                                // Category links keep the table and current quantity (field 8) and
                                // put the category ID in field 7.
                                foreach (DaGrupTanim d in KATEGORİLER)
                                    SECİLENMASA += "<a href='/GirisYap/?" + parametrelerx[0] + "&" + parametrelerx[1] + "&SiparisSec&" + parametrelerx[3] + "&test1&test3&GrupSec&" + d.ID.ToString() + "&" + parametrelerx[8] + "'><div style='float:left; line-height:30px; font-size:23px; margin-right:3px; background-color:#ccc; height:30px; padding:5px;'>" + d.Adi + "</div></a>";
                                SECİLENMASA += "</div>";

                                // KATEGORİ
                                List<DaSiparisTek> HepSiparisler = new DaSiparisTek().HepsiniGetir(null, null, MasaAdi, null, null, null);
                                // Only the first order found for the table is listed. Each of its
                                // lines links to deletion, carrying the line ID in field 3.
                                if (HepSiparisler.Count > 0)
                                {
                                    List<DaSiparis> SİPARİSLER = new DaSiparis().HepsiniGetir(null, null, null, HepSiparisler[0].ID, null, null);
                                    SECİLENMASA += "<div style='padding:5px; font-weight:bold; border:1px solid #666; background-color:#fff;'>SİPARİŞLER";
                                    foreach (DaSiparis f in SİPARİSLER)
                                    {
                                        SECİLENMASA += "<a href='/GirisYap/?Kadi=" + SimpleHttpServer.Kadi + "&Sifre=" + SimpleHttpServer.Sifre + "&SiparisSil&" + f.ID.ToString() + "'><div>     &nbsp;&nbsp;&nbsp;         " + f.StokAdi + "  " + f.Miktar.ToString() + " adet - " + f.ToplamTutar.ToString() + " TL</div></a>";
                                    } SECİLENMASA += "</div>";
                                }
                                // The print link passes the underscore table name in field 3,
                                // which the print branch converts the same way.
                                SECİLENMASA += "<div style='padding:5px; width:200px; color:#fff; font-weight:bold; border:1px solid #666; margin-top:5px; background-color:#cc0000;'>"; SECİLENMASA += "<a href='/GirisYap/?Kadi=" + SimpleHttpServer.Kadi + "&Sifre=" + SimpleHttpServer.Sifre + "&SiparisYazdir&" + parametrelerx[3] + "' style='color:#fff;'>Yazdır (Mutfağa gönder)</a>"; SECİLENMASA += "</div>";
                                SECİLENMASA += "<div style='background-color:#fff; margin-bottom:20px; font-size:27px; color:#000; font-weight:bold;  padding:5px; margin-top:5px;'> ADET: ";
                                // Quantity links 1 to 10 replace field 8 and keep the current
                                // category, so the next product tap adds that many.
                                for (int i = 1; i <= 10; i++)
                                {
                                    SECİLENMASA += "<a style='color:#cc0000; font-size:30px;' href='/GirisYap/?Kadi=" + SimpleHttpServer.Kadi + "&Sifre=" + SimpleHttpServer.Sifre + "&SiparisSec&" + parametrelerx[3] + "&test1&test2&GrupSec&" + parametrelerx[7] + "&" + i.ToString() + "'>" + i + "</a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                                }
                                SECİLENMASA += "</div>";
                                int? GrupID = null;
                                // Category "0" means no filter, so all stock is listed.
                                if (parametrelerx[7] != "0")
                                    GrupID = Convert.ToInt32(parametrelerx[7]);
                                List<DaStok> STOKLAR = new DaStok().HepsiniGetir(null, null, null, GrupID);

                                foreach (DaStok d in STOKLAR)
                                {
                                    // A missing image file is replaced by the placeholder picture
                                    // in the Resim folder.
                                    if (!File.Exists(d.Resim))
                                    {
                                        d.Resim = Path.Combine(Public.AktifDizinGetCurrentDirectory, "Resim", "ResimYok.png");
                                    }

                                    Bitmap bmp = new Bitmap(d.Resim);
                                    // The Bitmap type converter turns the image into a byte array.
                                    // It is sent inline as Base64, since this server has no route
                                    // for serving picture files.
                                    var converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Bitmap));

                                    // Names are cut to 23 characters so they fit the fixed-height
                                    // tile.
                                    if (d.Adi.Length > 23)
                                    {
                                        d.Adi = d.Adi.Substring(0, 23);
                                    }
                                    // An add link has "SiparisEkle" in field 4, the stock ID in
                                    // field 5, and keeps the table, category and quantity in
                                    // fields 3, 7 and 8.
                                    SECİLENMASA += "<a href='/GirisYap/?" + parametrelerx[0] + "&" + parametrelerx[1] + "&SiparisSec&" + parametrelerx[3] + "&SiparisEkle&" + d.ID.ToString() + "&GrupSec&" + parametrelerx[7] + "&" + parametrelerx[8] + "'><div style='float:left; background-color:#fff; text-align:center; height:250px; padding-top:5px; margin:3px; border-radius:3px; border:1px solid #999; width:24%;'><img src='data:image/jpg;base64," + Convert.ToBase64String((byte[])converter.ConvertTo(bmp, typeof(byte[]))) + "'><div style='font-size:23px; line-height:40px; height:40px;'>" + d.Adi + "</div><div style='font-size:18px; font-weight:bold; text-align:right; padding-right:10px;  '>" + d.Fiyat.ToString() + " TL</div></div></a>";
                                    // Disposing releases the image file opened by the Bitmap
                                    // constructor.
                                    bmp.Dispose();
                                }

                                SECİLENMASA += "</div>";
                                p.outputStream.Write(SECİLENMASA);
                            }

                            // The product picker from the SiparisSec branch has already been
                            // written for this same URL, showing the order before the add; the
                            // script written at the end reloads the page so the new line appears.
                            if (p.http_url.IndexOf("&SiparisEkle&") != -1)
                            {
                                string MasaAdi = parametrelerx[3].Replace("_", " ");
                                List<DaMasaOzellestirme> MASAOZELLİKLERİ = new DaMasaOzellestirme().HepsiniGetir(null, MasaAdi, null, null);
                                if (MASAOZELLİKLERİ.Count > 0)
                                {
                                    MasaAdi = MASAOZELLİKLERİ[0].YeniAdi;
                                }
                                string MESAJBAR = "<div style='position:absolute; font-size:21px; background-color:#fff; padding:5px; line-height:50px; height:45px; top:10px; border:1px solid #fff; right:300px; '>" + MasaAdi + " siparişi eklendi.</div>";
                                MESAJBAR += "<a href='/GirisYap/?" + parametrelerx[0] + "&" + parametrelerx[1] + "'><div style='position:absolute; font-size:21px; background-color:#aaf; padding:5px; line-height:50px; height:45px; top:10px; border:1px solid #fff; right:50px; '> >> BİTİR << </div></a>";
                                List<DaSiparisTek> EklenenMasa = new DaSiparisTek().HepsiniGetirMasa(null, null, MasaAdi, null, "Masa");
                                // With no open order for the table, a new empty "Masa" order is
                                // created for this user and then read back to get its ID.
                                if (EklenenMasa.Count == 0)
                                {

                                    DaSiparisTek s = new DaSiparisTek();
                                    s.MusteriID = 0;
                                    s.Adres = "";
                                    s.AdSoyad = MasaAdi;
                                    s.BorcBakiye = false;
                                    s.Durum = "";
                                    s.EmanetVarmi = false;
                                    s.SiparisNot = "";
                                    s.Tarih = DateTime.Now.ToString();
                                    s.Telefon = "";
                                    s.ToplamMiktar = 0;
                                    s.ToplamTutar = 0;
                                    s.Tip = "Masa";
                                    s.Adres2 = "";
                                    s.Kullanici = SimpleHttpServer.Kadi;
                                    s.SecilenAdres = "Adres1";
                                    s.Iskonto = 0;
                                    new DaSiparisTek().Ekle(s);
                                    EklenenMasa = new DaSiparisTek().HepsiniGetirMasa(null, 0, MasaAdi, null, "Masa");
                                }

                                // Field 5 is the stock ID; if no stock matches, indexing throws
                                // and the failure response is sent.
                                DaStok Stok = new DaStok().HepsiniGetir(Convert.ToInt32(parametrelerx[5]), null, null, null)[0];

                                List<DaSiparis> TumSiparisler = new DaSiparis().HepsiniGetir(null, null, null, EklenenMasa[0].ID, null, null);
                                // Each product appears once per order. A new product adds a line;
                                // a repeat raises the quantity. Adding 3 to a line of 2 at 15
                                // gives quantity 5 and line total 75.
                                if (TumSiparisler.Where(t => t.StokID == Stok.ID).ToList().Count == 0)
                                {
                                    DaSiparis ds = new DaSiparis();
                                    ds.Fiyat = Stok.Fiyat;
                                    ds.Miktar = Convert.ToInt32(parametrelerx[8]);
                                    ds.SiparisTekID = EklenenMasa[0].ID;
                                    ds.StokAdi = Stok.Adi;
                                    ds.StokID = Stok.ID;
                                    ds.ToplamTutar = Stok.Fiyat * ds.Miktar;
                                    new DaSiparis().Ekle(ds);
                                }
                                else
                                {
                                    DaSiparis ds = TumSiparisler.Where(t => t.StokID == Stok.ID).ToList()[0];
                                    ds.Miktar = ds.Miktar + Convert.ToInt32(parametrelerx[8]);
                                    ds.ToplamTutar = ds.Miktar * ds.Fiyat;
                                    new DaSiparis().Guncelle(ds);
                                }


                                // The order header totals are recalculated from all lines read
                                // back after the change, so they stay equal to the sum of the
                                // lines.
                                TumSiparisler = new DaSiparis().HepsiniGetir(null, null, null, EklenenMasa[0].ID, null, null);
                                double TToplam = 0;
                                double Tadet = 0;
                                foreach (DaSiparis d in TumSiparisler)
                                {
                                    TToplam = TToplam + d.ToplamTutar;
                                    Tadet = Tadet + d.Miktar;
                                }
                                EklenenMasa[0].ToplamTutar = TToplam;
                                EklenenMasa[0].ToplamMiktar = Tadet;
                                new DaSiparisTek().Guncelle(EklenenMasa[0]);

                                // The first settings row decides whether a mobile add prints,
                                // shows a message, or plays a sound.
                                DaSiparisAyar SIPARIS_AYAR = new DaSiparisAyar().HepsiniGetir(null)[0];
                                if (SIPARIS_AYAR.MobilKullaniciSiparisEklerseYazdir)
                                {
                                    // The printout lists every line of the order, not only the
                                    // line just added.
                                    List<DaStok> YAZDIR_STOKLARI = new List<DaStok>();
                                    foreach (DaSiparis d in TumSiparisler)
                                    {
                                        DaStok YAZDIR_STOKLAR = new DaStok();
                                        YAZDIR_STOKLAR.Adi = d.StokAdi;
                                        YAZDIR_STOKLAR.Fiyat = d.Fiyat;
                                        YAZDIR_STOKLAR.Miktar = d.Miktar;
                                        YAZDIR_STOKLAR.Sira = 0;
                                        YAZDIR_STOKLARI.Add(YAZDIR_STOKLAR);
                                    }
                                    Public.YazicidanSiparisCiktisiAl(YAZDIR_STOKLARI, EklenenMasa[0], null, null);


                                }

                                if (SIPARIS_AYAR.MobilKullaniciSiparisEklerseSagAltUyari)
                                {
                                    // Stored in a shared static field of Public, so concurrent
                                    // adds can overwrite each other's message.
                                    Public.MobilKullaniciYeniSiparisEkledimiMesaj = MasaAdi + " " + Stok.Adi + " ekledi (" + SimpleHttpServer.Kadi + ")";
                                }

                                if (SIPARIS_AYAR.MobilKullaniciSiparisEklerseSesliUyari)
                                {
                                    Public.MobilKullaniciSiparisEklerseSesliUyari = true;
                                }

                                p.outputStream.Write(MESAJBAR);
                                // Returns to the table's picker with category 0 and quantity 1.
                                p.outputStream.Write("<script>window.location=\"/GirisYap/?Kadi=" + SimpleHttpServer.Kadi + "&Sifre=" + SimpleHttpServer.Sifre + "&SiparisSec&" + parametrelerx[3] + "&test1&test2&GrupSec&0&1\"; </script>");

                            }

                            // Field 3 is the order line ID. Its amount and quantity are subtracted
                            // from the order header before the line is deleted. For example, a
                            // header at 100 with a 30 line becomes 70.
                            if (p.http_url.IndexOf("&SiparisSil&") != -1)
                            {
                                DaSiparis siparis = new DaSiparis().HepsiniGetir(Convert.ToInt32(parametrelerx[3]), null, null, null, null, null)[0];
                                DaSiparisTek siparisTek = new DaSiparisTek().HepsiniGetir(siparis.SiparisTekID, null, null, null, null, null)[0];
                                siparisTek.ToplamTutar = siparisTek.ToplamTutar - siparis.ToplamTutar;
                                siparisTek.ToplamMiktar = siparisTek.ToplamMiktar - siparis.Miktar;
                                new DaSiparisTek().Guncelle(siparisTek);
                                new DaSiparis().Sil(Convert.ToInt32(parametrelerx[3]));
                                // After deleting, the browser goes back to the table grid.
                                p.outputStream.Write("<script>window.location=\"/GirisYap/?Kadi=" + SimpleHttpServer.Kadi + "&Sifre=" + SimpleHttpServer.Sifre + "\"; </script>");

                            }
                            // Prints every line of the table's first order; when multiple printers
                            // are enabled, the second printer setting is passed as well.
                            if (p.http_url.IndexOf("&SiparisYazdir&") != -1)
                            {
                                string MasaAdi = parametrelerx[3].Replace("_", " ");
                                List<DaMasaOzellestirme> MASAOZELLİKLERİ = new DaMasaOzellestirme().HepsiniGetir(null, MasaAdi, null, null);
                                if (MASAOZELLİKLERİ.Count > 0)
                                {
                                    MasaAdi = MASAOZELLİKLERİ[0].YeniAdi;
                                }
                                List<DaSiparisTek> ss = new DaSiparisTek().HepsiniGetir(null, null, MasaAdi, null, null, null);
                                if (ss.Count > 0)
                                {
                                    List<DaSiparis> siparis = new DaSiparis().HepsiniGetir(null, null, null, ss[0].ID, null, null);
                                    List<DaStok> YAZDIR_STOK = new List<DaStok>();
                                    foreach (DaSiparis s in siparis)
                                    {

                                        DaStok st = new DaStok();
                                        st.Adi = s.StokAdi;
                                        st.Fiyat = s.Fiyat;
                                        st.Miktar = s.Miktar;
                                        st.Sira = 0;
                                        YAZDIR_STOK.Add(st);
                                    }
                                    if (Public.Ayar.CokluYaziciAktif)
                                    {
                                        Public.YazicidanSiparisCiktisiAl(YAZDIR_STOK, ss[0], null, Public.Ayar.CokluYazici2);
                                    }
                                    else
                                    {
                                        Public.YazicidanSiparisCiktisiAl(YAZDIR_STOK, ss[0], null, null);
                                    }
                                }
                                p.outputStream.Write("<script>window.location=\"/GirisYap/?Kadi=" + SimpleHttpServer.Kadi + "&Sifre=" + SimpleHttpServer.Sifre + "\"; </script>");

                            }

                        }
                        else
                        {
                            p.outputStream.Write("<script>window.location=\"/\"; </script>");
                        }

                    }
                }

            }
            /// <summary>
            /// Saves the uploaded body as a picture. "/Resim/abc" becomes "abc.jpg" in the Resim
            /// folder. Path.GetFileName keeps only the last path segment of the name.
            /// </summary>
            public override void handlePOSTRequest(HttpProcessor p, StreamReader inputData)
            {
                string data = inputData.ReadToEnd();

                string ResimKaydet = Path.Combine(Public.AktifDizinGetCurrentDirectory, "Resim", Path.GetFileName(p.http_url.Replace("/Resim/", "")) + ".jpg");
                // ReadToEnd has left the memory stream at its end, so it is rewound to let the
                // image decoder read from the first byte. A body that is not an image throws and
                // gets the failure response.
                inputData.BaseStream.Seek(0, SeekOrigin.Begin);
                Image image = Image.FromStream(inputData.BaseStream);
                image.Save(ResimKaydet, System.Drawing.Imaging.ImageFormat.Jpeg);
                image.Dispose();
                // The success header is written only after the save, so a client that sees 200
                // knows the file was written.
                p.writeSuccess();

            }
        }
        public class MobilSunucu
        {
            /// <summary>
            /// Builds the server on the given port and starts listening on a new thread only when
            /// Durum is true. In every case it returns 0. A started listener thread is a foreground
            /// thread, so it keeps the process alive.
            /// </summary>
            public static int Calistir(bool Durum, int Port)
            {

                HttpServer httpServer = new MyHttpServer(Port);
                Thread thread = new Thread(new ThreadStart(httpServer.listen));
                if (Durum)
                {

                    thread.Start();
                }

                return 0;
            }
        }
    }
}
