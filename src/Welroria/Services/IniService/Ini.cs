/*
 * Keeps key=value settings in a text file beside the program, rereading the whole file on every
 * read and rewriting all of it on every write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Welroria.Services.IniService {
    public static class Ini {
        private static readonly string Dosya = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ayarlar.ini");

        private static List<string> Satirlar() {
            return File.Exists(Dosya) ? File.ReadAllLines(Dosya).ToList() : new List<string>();
        }

        public static string Oku(string anahtar) {
            var satir = Satirlar().FirstOrDefault(a => a.StartsWith(anahtar + "="));
            // The value is everything after the first "=", so the line "TanimliSirket=Şirket=A"
            // reads as "Şirket=A"; a missing key or a missing file gives "".
            return satir == null ? "" : satir.Substring(anahtar.Length + 1);
        }

        public static void Yaz(string anahtar, string deger) {
            // Every line for the key is dropped before one new line is appended, so a rewritten
            // key ends up once, at the end of the file.
            var satirlar = Satirlar().Where(a => !a.StartsWith(anahtar + "=")).ToList();
            satirlar.Add(anahtar + "=" + deger);
            File.WriteAllLines(Dosya, satirlar);
        }
    }
}
