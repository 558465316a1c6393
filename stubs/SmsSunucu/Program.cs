// Stand-in for the SMS gateway that the "Sms Gönder" tab calls (Ayar.SmsServer + "&message=...&numbers=...").
// It listens on 127.0.0.1 (port from the first argument, default 8085); for each GET with message and
// numbers it appends them to sms.txt in its working folder and answers "ID:<n>", n counting up.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace SmsSunucu
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
            HttpListener dinleyici = new HttpListener();
            dinleyici.Prefixes.Add("http://127.0.0.1:" + port + "/");
            dinleyici.Start();
            Console.WriteLine("SMS sunucusu: http://127.0.0.1:" + port + "/?x=1");
            int sayac = 0;
            while (true)
            {
                HttpListenerContext istek = dinleyici.GetContext();
                string mesaj = istek.Request.QueryString["message"];
                string numaralar = istek.Request.QueryString["numbers"];
                string cevap;
                if (mesaj == null || numaralar == null)
                {
                    istek.Response.StatusCode = 400;
                    cevap = "ERR: message and numbers are required";
                }
                else
                {
                    sayac++;
                    File.AppendAllText("sms.txt", "ID:" + sayac + "\t" + numaralar + "\t" + mesaj + Environment.NewLine);
                    cevap = "ID:" + sayac;
                }
                byte[] veri = Encoding.UTF8.GetBytes(cevap);
                istek.Response.ContentType = "text/plain; charset=utf-8";
                istek.Response.OutputStream.Write(veri, 0, veri.Length);
                istek.Response.Close();
            }
        }
    }
}
