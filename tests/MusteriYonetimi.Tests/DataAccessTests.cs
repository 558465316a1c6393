/*
 * Each data class's Ekle, Guncelle and HepsiniGetir are checked against a fresh test database.
 * GidisDonus writes a row filled by Doldur, in which every property has its own value, and
 * compares it field by field with the row read back, so a parameter bound to the wrong column
 * shows up as a mismatch. The other tests seed a few rows and check how HepsiniGetir's filters
 * combine: substring or exact matching, empty filters, inclusive date ranges and ordering. They
 * also check the methods that delete by order or customer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MusteriYonetimi.DataAccess;
using Xunit;

namespace MusteriYonetimi.Tests
{
    /// <summary>The order, customer and report tables: filters and the order of parameters.</summary>
    public class DataAccessTests
    {
        // Every field gets its own value (booleans by bit 0 or bit 1 of their place), so a
        // parameter bound to the wrong column shows as two swapped values.
        static T Doldur<T>(int tur) where T : new()
        {
            // The i-th property other than ID gets a value made from i and tur: for i = 3, an int
            // is 30 on round 0 and 31 on round 1, a double is 3.0 and 3.25, and a date is
            // 2024-01-10 and 2024-01-11.
            T v = new T();
            int i = 0;
            foreach (var p in typeof(T).GetProperties().Where(p => p.Name != "ID"))
            {
                i++;
                Type t = p.PropertyType;
                // A bool takes bit tur of i, so i = 2 gives false on round 0 and true on round 1,
                // and the update round can change it.
                p.SetValue(v, t == typeof(string) ? p.Name + tur : t == typeof(bool) ? (object)(((i >> tur) & 1) == 1)
                    : t == typeof(int) ? (object)(i * 10 + tur) : t == typeof(double) ? (object)(i + tur / 4.0)
                    : new DateTime(2024, 1, 1).AddDays(i * 3 + tur));
            }
            return v;
        }

        // Writes the table's only row with Ekle, then with Guncelle, reading it back each time.
        static void GidisDonus<T>(Action<T> ekle, Action<T> guncelle, Func<int?, List<T>> getir) where T : new()
        {
            // ID must be an int property, since it is cast to int below.
            var id = typeof(T).GetProperty("ID");
            for (int tur = 0; tur < 2; tur++)
            {
                T v = Doldur<T>(tur);
                // Round 0 inserts; round 1 updates the row already there, taking its ID first.
                // With no Ekle, round 0 already updates the existing row, and with no Guncelle,
                // round 1 is skipped.
                if (tur == 0 && ekle != null) ekle(v);
                else if (guncelle != null) { id.SetValue(v, id.GetValue(getir(null).Single())); guncelle(v); }
                else continue;
                // The table must hold exactly one row; its ID is copied into v so that the ID
                // comparison below passes.
                id.SetValue(v, id.GetValue(getir(null).Single()));
                // Reading by ID must return exactly that one row.
                T gelen = getir((int)id.GetValue(v)).Single();
                foreach (var p in typeof(T).GetProperties())
                    Assert.True(Equals(p.GetValue(v), p.GetValue(gelen)), typeof(T).Name + "." + p.Name);
            }
        }

        [Fact]
        public void EkleVeGuncelle_HerAlaniKendiSutununaYazar()
        {
            TestDb.Yeni();
            GidisDonus<DaMusteri>(new DaMusteri().Ekle, new DaMusteri().Guncelle, i => new DaMusteri().HepsiniGetir(i));
            GidisDonus<DaSiparisTek>(new DaSiparisTek().Ekle, new DaSiparisTek().Guncelle, i => new DaSiparisTek().HepsiniGetir(i));
            GidisDonus<DaSiparis>(new DaSiparis().Ekle, new DaSiparis().Guncelle, i => new DaSiparis().HepsiniGetir(i));
            GidisDonus<DaRapor>(new DaRapor().Ekle, new DaRapor().Guncelle, i => new DaRapor().HepsiniGetir(i));
            // DaRaporSiparis is only inserted here, never updated.
            GidisDonus<DaRaporSiparis>(new DaRaporSiparis().Ekle, null, i => new DaRaporSiparis().HepsiniGetir(i));
            // The one SiparisAyar row the schema update adds.
            GidisDonus<DaSiparisAyar>(null, new DaSiparisAyar().Guncelle, i => new DaSiparisAyar().HepsiniGetir(i));
        }

        [Fact]
        public void DaMusteri_AdSoyadIcindenTelefonTam()
        {
            TestDb.Yeni();
            new DaMusteri().Ekle(new DaMusteri { AdSoyad = "Ali Veli", Telefon = "0555 111" });
            new DaMusteri().Ekle(new DaMusteri { AdSoyad = "Veli Can", Telefon = "0555 1112" });
            new DaMusteri().Ekle(new DaMusteri { AdSoyad = "Ayşe", Telefon = "0555 111" });

            // "veli" matches inside the name in either case, giving both Velis but not Ayşe.
            Assert.Equal(new[] { "Ali Veli", "Veli Can" }, new DaMusteri().HepsiniGetir(null, "veli", null).Select(m => m.AdSoyad));
            // The phone filter is an exact match, so "0555 1112" is left out while the name
            // fragment "li V" drops Ayşe.
            Assert.Equal(new[] { "Ali Veli" }, new DaMusteri().HepsiniGetir(null, "li V", "0555 111").Select(m => m.AdSoyad));
            // Empty strings filter nothing, so all three rows come back.
            Assert.Equal(3, new DaMusteri().HepsiniGetir(null, "", "").Count);
        }

        [Fact]
        public void DaSiparisTek_TipServisMasaVeMusteriSil()
        {
            TestDb.Yeni();
            new DaSiparisTek().Ekle(new DaSiparisTek { MusteriID = 7, AdSoyad = "Ali", Telefon = "0555", Tip = "Telefon", ServisPersonelAd = "Ahmet" });
            new DaSiparisTek().Ekle(new DaSiparisTek { MusteriID = 8, AdSoyad = "Can", Telefon = "0532", Tip = "Telefon", ServisPersonelAd = "Mehmet" });
            new DaSiparisTek().Ekle(new DaSiparisTek { MusteriID = 0, AdSoyad = "MASA 1", Telefon = "", Tip = "Masa" });
            new DaSiparisTek().Ekle(new DaSiparisTek { MusteriID = 0, AdSoyad = "MASA 10", Telefon = "", Tip = "Masa" });

            // AnaForm's order list: phone orders only, then one courier's.
            Assert.Equal(new[] { "Ali", "Can" }, new DaSiparisTek().HepsiniGetir(Tip: "Telefon", ServisPersonelAd: null).Select(s => s.AdSoyad));
            Assert.Equal(new[] { "Can" }, new DaSiparisTek().HepsiniGetir(Tip: "Telefon", ServisPersonelAd: "Mehmet").Select(s => s.AdSoyad));
            // An incoming call finds the open order by its phone number; a table by its exact name.
            Assert.Equal(new[] { "Ali" }, new DaSiparisTek().HepsiniGetir(null, null, null, "0555", null, null).Select(s => s.AdSoyad));
            // An exact name match, so "MASA 10" is not returned for "MASA 1".
            Assert.Equal(new[] { "MASA 1" }, new DaSiparisTek().HepsiniGetirMasa(null, 0, "MASA 1", null, "Masa").Select(s => s.AdSoyad));

            // Deleting a customer removes that customer's orders only.
            new DaSiparisTek().SilMusteriID(7);
            // Only the order with MusteriID 7 is removed; the table orders with MusteriID 0 stay.
            Assert.Equal(new[] { "Can", "MASA 1", "MASA 10" }, new DaSiparisTek().HepsiniGetir().Select(s => s.AdSoyad));
        }

        [Fact]
        public void DaSiparis_BirSiparisinSatirlariVeSilinmesi()
        {
            TestDb.Yeni();
            new DaSiparis().Ekle(new DaSiparis { SiparisTekID = 1, StokAdi = "Çay", Miktar = 2 });
            new DaSiparis().Ekle(new DaSiparis { SiparisTekID = 2, StokAdi = "Kahve", Miktar = 1 });
            new DaSiparis().Ekle(new DaSiparis { SiparisTekID = 1, StokAdi = "Su", Miktar = 3 });

            // The fourth argument is the order ID, so the lines of order 1 come back in insertion
            // order.
            Assert.Equal(new[] { "Çay", "Su" }, new DaSiparis().HepsiniGetir(null, null, null, 1).Select(s => s.StokAdi));
            new DaSiparis().SilSiparisTekID(1);
            Assert.Empty(new DaSiparis().HepsiniGetir(TekSiparisID: 1));
            new DaSiparis().Sil(new DaSiparis().HepsiniGetir(TekSiparisID: 2)[0].ID);
            Assert.Empty(new DaSiparis().HepsiniGetir());
        }

        [Fact]
        public void DaRapor_FiltrelerBirlikteVeEnYeniRapor()
        {
            TestDb.Yeni();
            DateTime t10 = new DateTime(2024, 1, 10, 12, 0, 0), t12 = t10.AddDays(2), t13 = t10.AddDays(3);
            new DaRapor().Ekle(new DaRapor { MusteriID = 5, AdSoyad = "Ali Veli", Telefon = "0555", Tarih = t10, BorcBakiye = true, Tip = "Telefon", OdemeSekli = "Bakiye" });
            new DaRapor().Ekle(new DaRapor { MusteriID = 5, AdSoyad = "Ali Veli", Telefon = "0555", Tarih = t12, EmanetVarmi = true, Tip = "Telefon", OdemeSekli = "Nakit", ServisPersonelAd = "Ahmet" });
            new DaRapor().Ekle(new DaRapor { MusteriID = 6, AdSoyad = "Can", Telefon = "0532", Tarih = t13, Tip = "Masa", OdemeSekli = "Nakit" });

            // The report just written is the customer's newest one (AnaForm, MasaSiparis).
            Assert.Equal(t12, new DaRapor().HepsiniGetir(null, 5, null, null, null, "0555", null, null, null, null, null, "ID DESC")[0].Tarih);
            Assert.Equal(new[] { "Ali Veli" }, new DaRapor().HepsiniGetir(borcBakiye: true, OrderBy: "ID").Select(r => r.AdSoyad));

            // Dates are inclusive at both ends, and every filter narrows the same query.
            var tek = new DaRapor().HepsiniGetir(null, 5, t12, t13, "li v", "0555", true, false, "Telefon", "Nakit", "Ahmet", "ID");
            Assert.Equal(t12, Assert.Single(tek).Tarih);
            // t10 to t13 with both ends included returns all three, newest ID first: 6, 5, 5.
            Assert.Equal(new[] { 6, 5, 5 }, new DaRapor().HepsiniGetir(Tarih1: t10, Tarih2: t13, OrderBy: "ID DESC").Select(r => r.MusteriID));
        }

        [Fact]
        public void DaRaporSiparis_UrunAdiVeTarihAraligi()
        {
            TestDb.Yeni();
            new DaRaporSiparis().Ekle(new DaRaporSiparis { RaporID = 1, StokAdi = "Çay", Miktar = 2, Tarih = new DateTime(2024, 1, 10) });
            new DaRaporSiparis().Ekle(new DaRaporSiparis { RaporID = 2, StokAdi = "Çay", Miktar = 5, Tarih = new DateTime(2024, 1, 20) });
            new DaRaporSiparis().Ekle(new DaRaporSiparis { RaporID = 2, StokAdi = "Kahve", Miktar = 1, Tarih = new DateTime(2024, 1, 12) });

            // Between 9 and 15 January only the first "Çay" line matches; the one on the 20th is
            // outside the range.
            Assert.Equal(new[] { 2.0 }, new DaRaporSiparis().HepsiniGetir(null, null, null, null, "Çay", new DateTime(2024, 1, 9), new DateTime(2024, 1, 15)).Select(r => r.Miktar));
            // An empty product name filters nothing, so Kahve on the 12th is returned too.
            Assert.Equal(new[] { "Çay", "Kahve" }, new DaRaporSiparis().HepsiniGetir(null, null, null, null, "", new DateTime(2024, 1, 9), new DateTime(2024, 1, 15)).Select(r => r.StokAdi));
            // A report's own lines (RaporSiparis form).
            Assert.Equal(new[] { "Çay", "Kahve" }, new DaRaporSiparis().HepsiniGetir(null, null, null, 2, null, null, null).Select(r => r.StokAdi));
        }
    }
}
