using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MusteriYonetimi;
using MusteriYonetimi.DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MusteriYonetimi.Tests
{
    /// <summary>
    /// A fresh database for each test, built by the program's own Public.DbGuncelleme, and
    /// reflection access to a form's private handlers and controls, and a user who answers the windows
    /// a handler opens.
    /// </summary>
    static class TestDb
    {
        public static string Yeni()
        {
            Settings.VeritabaniSistem = Path.Combine(Path.GetTempPath(), "MusteriYonetimiTest_" + Guid.NewGuid().ToString("N") + ".mdb");
            Public.DbGuncelleme();
            Public.Ayar = new DaAyar().HepsiniGetir(1)[0];
            DaKullanici kullanici = new DaKullanici { KullaniciAdi = "BRAVAVIO", Sifre = Public.SifreleEncryptToBase64("BRAVAVIO"), Yetki = "0", SonGirisTarihi = "Yok" };
            new DaKullanici().Ekle(kullanici);
            Public.AktifKullanici = new DaKullanici().HepsiniGetir(null, null, null)[0];
            return Settings.VeritabaniSistem;
        }

        public static object Cagir(object nesne, string metod, params object[] parametreler)
        {
            return nesne.GetType().GetMethod(metod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(nesne, parametreler);
        }

        public static T Alan<T>(object nesne, string alan)
        {
            return (T)nesne.GetType().GetField(alan, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(nesne);
        }

        /// <summary>
        /// Started before a handler is called: closes each message box that opens with sonuc and keeps
        /// its text in mesajlar, and hands the first other modal window to pencere, which fills and
        /// closes it. Dispose it after the call.
        /// </summary>
        public static Timer Yanitla(DialogResult sonuc, List<string> mesajlar, Action<Form> pencere = null)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form acik = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (acik != null && acik.GetType().Assembly == typeof(Form).Assembly)
                {
                    mesajlar.Add(Alan<string>(acik, "msgbox_text")); // Mono's message box window
                    acik.DialogResult = sonuc;
                }
                else if (acik != null && pencere != null)
                {
                    // Run from the message loop, not in this tick: Mono ticks a timer again only
                    // once its Tick has returned, and pencere may open a message box.
                    acik.BeginInvoke(pencere, acik);
                    pencere = null;
                }
            };
            timer.Start();
            return timer;
        }
    }
}
