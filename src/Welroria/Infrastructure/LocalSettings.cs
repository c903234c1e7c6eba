using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Welroria.Domain.Model;

namespace Welroria.Infrastructure {
    public static class LocalSettings {
        private static readonly string Dosya = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sirketler.xml");

        // The companies defined on this machine, read from the file on each use.
        public static List<Company> CompanyList {
            get {
                using (var akis = File.OpenRead(Dosya))
                    return (List<Company>)new XmlSerializer(typeof(List<Company>)).Deserialize(akis);
            }
        }
    }
}
