/*
 * Checks the settings file and the encryption helper directly: a missing key reads as empty, a
 * rewrite replaces the value, and encryption is repeatable and decrypts with the shared key.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Welroria.Services;
using Welroria.Services.IniService;
using Xunit;

namespace DordaRen.API.Tests {
    public class KuralTestleri {
        [Fact]
        public void Ini_yazilmamis_anahtara_bos_verir_yazilani_degistirir() {
            // Removes the settings file so the first read finds no key; the window tests use the
            // same file, which is why parallel test runs are switched off.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ayarlar.ini"));
            Assert.Equal("", Ini.Oku("Port"));
            Ini.Yaz("Port", "1");
            // A value holding "=" checks that reading splits the line only at its first "=".
            Ini.Yaz("TanimliSirket", "Şirket=A");
            Ini.Yaz("Port", "2");
            Assert.Equal("2", Ini.Oku("Port"));
            Assert.Equal("Şirket=A", Ini.Oku("TanimliSirket"));
        }

        [Fact]
        public void Sifre_ayni_metne_ayni_ve_paylasilan_anahtarla_cozulur() {
            // Reads the private key constant by reflection, so the test never keeps its own copy
            // of the key.
            var anahtar = Encoding.UTF8.GetBytes((string)typeof(EncryptionService).GetField("Anahtar", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            var metin = "Server=bir;Pwd=ş";
            Assert.Equal(EncryptionService.Encrypt(metin, true), EncryptionService.Encrypt(metin, true));
            Assert.Equal(metin, Coz(EncryptionService.Encrypt(metin, true), MD5.Create().ComputeHash(anahtar)));
            // Without hashing, the constant's raw bytes are the key itself.
            Assert.Equal(metin, Coz(EncryptionService.Encrypt(metin, false), anahtar));
        }

        /// <summary>
        /// Mirrors Encrypt: same key and ECB mode, with padding left at the default PKCS7, which
        /// matches the padding Encrypt sets.
        /// </summary>
        private static string Coz(string sifreli, byte[] anahtar) {
            using (var tdes = TripleDES.Create()) {
                tdes.Key = anahtar;
                tdes.Mode = CipherMode.ECB;
                var veri = Convert.FromBase64String(sifreli);
                return Encoding.UTF8.GetString(tdes.CreateDecryptor().TransformFinalBlock(veri, 0, veri.Length));
            }
        }
    }
}
