using System;
using System.IO;
using System.Reflection;
using MusteriYonetimi;
using MusteriYonetimi.DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MusteriYonetimi.Tests
{
    /// <summary>
    /// A fresh database for each test, built by the program's own Public.DbGuncelleme, and
    /// reflection access to a form's private handlers and controls.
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
    }
}
