/*
 * Checks Public's static helpers: the settings a new database starts with, two encrypt and decrypt
 * pairs, money formatting, a date round trip through text, the numeric keypress filter, and the
 * HTTP and update checks when no server answers. The first test needs a fresh database from
 * TestDb.Yeni; the other tests call the helpers directly.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using MusteriYonetimi.DataAccess;
using Xunit;

namespace MusteriYonetimi.Tests
{
    /// <summary>Public's rules that the login, the settings and every amount rest on.</summary>
    public class PublicTests
    {
        [Fact]
        public void YeniVeritabaniDemoVeBesMasaIleBaslar()
        {
            TestDb.Yeni();
            DaAyar ayar = new DaAyar().HepsiniGetir(1)[0];
            // ProgramDurum is stored encrypted and decrypts to Demo.
            Assert.Equal("Demo", Public.SifreCozDecryptToBase64(ayar.ProgramDurum));
            Assert.Equal(5, ayar.MasaSayisi);
            // The stored MAC address, once decrypted, matches the one Public.MacAdres reads now.
            Assert.Equal(Public.MacAdres(), Public.SifreCozDecryptToBase64(ayar.MacAdres));
            Assert.Single(new DaSiparisAyar().HepsiniGetir());
        }

        [Fact]
        public void SifrelemeSabitVeGeriCozulur()
        {
            // The login looks a password up by its encrypted form, so the same text must give the same result.
            Assert.Equal(Public.SifreleEncryptToBase64("BRAVAVIO"), Public.SifreleEncryptToBase64("BRAVAVIO"));
            // The last letter differs only in case, and the output differs too.
            Assert.NotEqual(Public.SifreleEncryptToBase64("BRAVAVIO"), Public.SifreleEncryptToBase64("BRAVAVIo"));
            Assert.Equal("Şifre 1", Public.SifreCozDecryptToBase64(Public.SifreleEncryptToBase64("Şifre 1")));
            Assert.Equal("Şifre 1", Public.SifreCozBRAVAVIO(Public.SifreleBRAVAVIO("Şifre 1")));
            // The two schemes give different output for the same text, so a value made by one
            // cannot be read as the other's.
            Assert.NotEqual(Public.SifreleEncryptToBase64("Demo"), Public.SifreleBRAVAVIO("Demo"));
            // A null or empty input decrypts to an empty string.
            Assert.Equal("", Public.SifreCozDecryptToBase64(null));
            Assert.Equal("", Public.SifreCozBRAVAVIO(""));
        }

        [Fact]
        public void ParaFormatlaEnFazlaIkiOndalik()
        {
            // The expected separator comes from the current culture, so the test holds under any
            // locale.
            string ayirac = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            Assert.Equal("100", Public.ParaFormatla(100));
            Assert.Equal("10" + ayirac + "5", Public.ParaFormatla(10.5));
            // 10.456 rounds to 10.46, while 100 and -120 show no decimals at all.
            Assert.Equal("10" + ayirac + "46", Public.ParaFormatla(10.456));
            Assert.Equal("-120", Public.ParaFormatla(-120));
        }

        [Fact]
        public void TarihSaatGeriOkunur()
        {
            DateTime an = new DateTime(2026, 3, 9, 14, 5, 7);
            // The text keeps seconds, so the round trip gives back exactly 14:05:07.
            Assert.Equal(an, Convert.ToDateTime(Public.TarihSaatGetirFormatla(an)));
            // A null input formats the current time, which is checked to within 5 seconds.
            Assert.True((DateTime.Now - Convert.ToDateTime(Public.TarihSaatGetirFormatla(null))).TotalSeconds < 5);
        }

        [Fact]
        public void TextboxKeypressSadeceRakamKontrolVeAyirac()
        {
            char ayirac = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            // The result is false for keys that are let through (digits, backspace, the decimal
            // separator) and true for rejected keys such as letters and the minus sign.
            Assert.False(Public.TextboxKeypress(new KeyPressEventArgs('7')));
            Assert.False(Public.TextboxKeypress(new KeyPressEventArgs('\b')));
            Assert.False(Public.TextboxKeypress(new KeyPressEventArgs(ayirac)));
            Assert.True(Public.TextboxKeypress(new KeyPressEventArgs('a')));
            Assert.True(Public.TextboxKeypress(new KeyPressEventArgs('-')));
        }

        [Fact]
        public void UlasilamayanSunucuBosDonerVeGuncellemeYok()
        {
            // Nothing listens on port 1 of the loopback address, and HttpGet returns an empty
            // string instead of throwing.
            Assert.Equal("", Public.HttpGet("http://127.0.0.1:1/"));
            Assert.False(Public.VersiyonGuncellemeKontrol());
        }
    }
}
