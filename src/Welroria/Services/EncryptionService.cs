/*
 * Encrypts a text with Triple DES in ECB mode under a fixed built-in key, which can first be
 * MD5-hashed, and returns the result as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Welroria.Services {
    public static class EncryptionService {
        // The key shared by the program and its clients.
        private const string Anahtar = "DordaRen.API.Anahtar.001";

        public static string Encrypt(string metin, bool anahtarHashli) {
            byte[] anahtar = Encoding.UTF8.GetBytes(Anahtar);
            // Unhashed, the key is the constant's 24 UTF-8 bytes, a three-key length; hashing
            // gives 16 bytes, which Triple DES takes as a two-key key.
            if (anahtarHashli)
                using (var md5 = MD5.Create())
                    anahtar = md5.ComputeHash(anahtar);

            using (var tdes = TripleDES.Create()) {
                tdes.Key = anahtar;
                // ECB uses no IV, so the same text and key always give the same Base64 output,
                // which the tests rely on.
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                byte[] veri = Encoding.UTF8.GetBytes(metin);
                return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(veri, 0, veri.Length));
            }
        }
    }
}
