/*
 * Request and reply of the connection-info service: a key and company name go in, and an encrypted
 * connection string, database kind or error comes out.
 */
namespace Welroria.Domain.Model {
    public class QBaglantiBilgileri {
        public string GuvenlikAnahtar { get; set; }
        public string SirketAdi { get; set; }
    }

    public class RBaglantiBilgileri {
        public string BaglantiYolu { get; set; }
        public string VeritabaniTuru { get; set; }
        public string HataMesaj { get; set; }
    }
}
