/*
 * Drives the real main window end to end. Each test writes its own settings and company files,
 * then queues the window on one shared UI thread and waits until the window has a handle. It
 * reaches private controls by reflection and raises their protected On… methods as a click would.
 * It then checks both the stored settings and the answers of the HTTP service the window starts,
 * posted as JSON to a free port. Every control access is marshalled onto the UI thread through
 * Invoke. Dispose closes the service port and the form, and the form's message loop must end
 * before the next test's window can start.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Welroria.Domain.Model;
using Welroria.Services;
using Welroria.Services.IniService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DordaRen.API.Tests {
    // Each test opens the real window as Program does, with its own settings and company files and a free port of its own.
    public class PencereTestleri : IDisposable {
        /// <summary>
        /// The layout is XmlSerializer's default for List&lt;Company&gt;: "Iki" is MSSQL, which the
        /// service reports as "SQL", and the other two are MySQL.
        /// </summary>
        private const string Sirketler = "<ArrayOfCompany>"
            + "<Company><CompanyName>Bir</CompanyName><DBConnectionString>Server=bir</DBConnectionString><DBType>MySQL</DBType></Company>"
            + "<Company><CompanyName>Iki</CompanyName><DBConnectionString>Server=iki</DBConnectionString><DBType>MSSQL</DBType></Company>"
            + "<Company><CompanyName>Uc</CompanyName><DBConnectionString>Server=uc</DBConnectionString><DBType>MySQL</DBType></Company>"
            + "</ArrayOfCompany>";
        /// <summary>
        /// xUnit makes a new instance for each test, so each test takes a port found free when the
        /// instance is built.
        /// </summary>
        private readonly string port = BosPort();
        /// <summary>
        /// Set on the UI thread by the queued factory; Ac polls it until the window exists.
        /// </summary>
        private frmMain form;

        /// <summary>
        /// The service's JSON reply wraps the answer in a member named BaglantiBilgileriResult, and
        /// this type has just that one member.
        /// </summary>
        [DataContract]
        public class Cevap {
            [DataMember]
            public RBaglantiBilgileri BaglantiBilgileriResult;
        }

        // Mono's X11 driver keeps its clipboard on the first UI thread, so every window runs there, one after another.
        private static readonly BlockingCollection<Func<Form>> Acilacaklar = Baslat();

        /// <summary>
        /// One background STA thread runs the message loop of each queued form in turn; the next
        /// form only opens once the previous loop ends, which Dispose brings about by closing the
        /// form.
        /// </summary>
        private static BlockingCollection<Func<Form>> Baslat() {
            var kuyruk = new BlockingCollection<Func<Form>>();
            Console.SetIn(TextReader.Null);
            // As a background thread it does not keep the test process alive while it waits on an
            // empty queue.
            var thread = new Thread(() => { foreach (var ac in kuyruk.GetConsumingEnumerable()) Application.Run(ac()); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return kuyruk;
        }

        private void Ac(string ayarlar) {
            // Both files are written before the window is queued, so the window finds this test's
            // data when it opens.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sirketler.xml"), Sirketler);
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ayarlar.ini"), ayarlar);
            Acilacaklar.Add(() => form = new frmMain());
            // Invoke needs a created handle, so the test waits for one before touching the form.
            while (form == null || !form.IsHandleCreated)
                Thread.Sleep(50);
        }

        public void Dispose() {
            // The private ClosePort is called first to release the listening port; closing the
            // form then ends its message loop and frees the UI thread.
            UI(() => { typeof(frmMain).GetMethod("ClosePort", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null); form.Close(); });
        }

        private static string BosPort() {
            // Port 0 lets the system pick a free port; the port is read back and the listener
            // stopped so the window can bind it.
            var dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            var port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            dinleyici.Stop();
            return port.ToString();
        }

        /// <summary>
        /// Runs the action on the form's UI thread; Invoke blocks until it returns and passes its
        /// result back.
        /// </summary>
        private void UI(Action is_) => form.Invoke(is_);
        private T UI<T>(Func<T> is_) => (T)form.Invoke(is_);
        /// <summary>
        /// Gets a private field of the form by name; the control it returns must still be used
        /// through UI.
        /// </summary>
        private T Alan<T>(string ad) => (T)typeof(frmMain).GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Checks the condition on the UI thread up to 100 times, 50 ms apart, about five seconds
        /// in all.
        /// </summary>
        private bool Bekle(Func<bool> kosul) {
            for (int i = 0; i < 100; i++, Thread.Sleep(50))
                if (UI(kosul))
                    return true;
            return false;
        }

        private void Tetikle(object nesne, string olay, EventArgs e) {
            // Looks up the protected On… method whose parameter is exactly the type of e, so
            // "Click" with EventArgs.Empty finds OnClick(EventArgs); calling it raises the event
            // to the form's handlers.
            var metot = nesne.GetType().GetMethod("On" + olay, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null);
            UI(() => metot.Invoke(nesne, new object[] { e }));
        }

        /// <summary>
        /// The code and company are pasted into the JSON unescaped, so test values must not hold
        /// quotes or backslashes.
        /// </summary>
        private static RBaglantiBilgileri Sor(string port, string kod, string sirket) {
            using (var istemci = new WebClient { Encoding = Encoding.UTF8 }) {
                istemci.Headers[HttpRequestHeader.ContentType] = "application/json";
                // UploadString throws WebException when nothing listens on the port, which the
                // port-change test expects.
                var json = istemci.UploadString("http://localhost:" + port + "/BaglantiBilgileri",
                    "{\"baglantiBilgileri\":{\"GuvenlikAnahtar\":\"" + kod + "\",\"SirketAdi\":\"" + sirket + "\"}}");
                using (var akis = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                    return ((Cevap)new DataContractJsonSerializer(typeof(Cevap)).ReadObject(akis)).BaglantiBilgileriResult;
            }
        }

        /// <summary>
        /// The settings have no Port, yet the window shows 1420 and answers there, so 1420 is the
        /// default; codes are split at commas, and the checked company comes from TanimliSirket.
        /// </summary>
        [Fact]
        public void Acilis_kayitli_kodlari_portu_ve_sirketleri_gosterir_servisi_acar() {
            Ac("GuvenlikKodu=AAAAAAAA,BBBBBBBB\nTanimliSirket=Iki");
            Assert.Equal(new[] { "AAAAAAAA", "BBBBBBBB" }, UI(() => Alan<ListBox>("lstGuvenlikKodu").Items.Cast<string>().ToArray()));
            Assert.Equal("1420", UI(() => Alan<TextBox>("metroPort").Text));
            var sirketler = Alan<CheckedListBox>("lstTanimliSirketler");
            Assert.Equal(new[] { "Bir", "Iki", "Uc" }, UI(() => sirketler.Items.Cast<string>().ToArray()));
            Assert.Equal(new[] { "Iki" }, UI(() => sirketler.CheckedItems.Cast<string>().ToArray()));
            Assert.Equal("Bağlantı aktif!", UI(() => Alan<ListBox>("lstLog").Items[0]));
            Assert.Equal("SQL", Sor("1420", "BBBBBBBB", "Iki").VeritabaniTuru);
        }

        /// <summary>
        /// The new code is eight capital letters; it is put first in the list but appended last in
        /// the stored comma list, and the service accepts it at once.
        /// </summary>
        [Fact]
        public void Guvenlik_kodu_uret_yeni_kodu_listenin_basina_ve_ayarlara_ekler() {
            Ac("GuvenlikKodu=AAAAAAAA\nPort=" + port);
            Tetikle(Alan<Button>("btnUret"), "Click", EventArgs.Empty);
            var kod = UI(() => Alan<ListBox>("lstGuvenlikKodu").Items[0].ToString());
            Assert.Matches("^[A-Z]{8}$", kod);
            Assert.Equal("AAAAAAAA," + kod, Ini.Oku("GuvenlikKodu"));
            Assert.Equal(EncryptionService.Encrypt("Server=bir", true), Sor(port, kod, "Bir").BaglantiYolu);
        }

        /// <summary>
        /// Deleting with nothing selected leaves all three codes; after a delete the code is gone
        /// from both the list and the file, and the service refuses it.
        /// </summary>
        [Fact]
        public void Sil_secili_kodu_listeden_ve_ayarlardan_siler_secim_yoksa_birakir() {
            Ac("GuvenlikKodu=AAAAAAAA,BBBBBBBB,CCCCCCCC\nPort=" + port);
            var liste = Alan<ListBox>("lstGuvenlikKodu");
            Tetikle(Alan<Button>("btnSil"), "Click", EventArgs.Empty);
            Assert.Equal(3, UI(() => liste.Items.Count));
            UI(() => liste.SelectedItem = "BBBBBBBB");
            Tetikle(Alan<Button>("btnSil"), "Click", EventArgs.Empty);
            Assert.Equal(new[] { "AAAAAAAA", "CCCCCCCC" }, UI(() => liste.Items.Cast<string>().ToArray()));
            Assert.Equal("AAAAAAAA,CCCCCCCC", Ini.Oku("GuvenlikKodu"));
            Assert.Equal("Güvenlik kodu yanlış.", Sor(port, "BBBBBBBB", "Bir").HataMesaj);
        }

        /// <summary>
        /// The double click opens a modal message box, which would block a plain Invoke, so the
        /// event is raised through BeginInvoke and the box is then found and closed.
        /// </summary>
        [Fact]
        public void Koda_cift_tiklamak_panoya_kopyalar_ve_mesaj_gosterir() {
            Ac("GuvenlikKodu=AAAAAAAA\nPort=" + port);
            var liste = Alan<ListBox>("lstGuvenlikKodu");
            UI(() => liste.SelectedIndex = 0);
            form.BeginInvoke(new Action(() => Tetikle(liste, "MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0))));
            Form mesaj = null;
            Assert.True(Bekle(() => (mesaj = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal)) != null));
            UI(() => mesaj.DialogResult = DialogResult.OK);
            // The clipboard is read on the same UI thread that wrote it.
            Assert.Equal("AAAAAAAA", UI(() => Clipboard.GetText()));
        }

        /// <summary>
        /// A non-numeric port is still saved, and the log's first entry is then not "Bağlantı
        /// kapatıldı."; after a valid port is saved, only the new port answers.
        /// </summary>
        [Fact]
        public void Kaydet_portu_yazar_servisi_yeni_portta_acar() {
            Ac("GuvenlikKodu=AAAAAAAA\nPort=" + port);
            UI(() => Alan<TextBox>("metroPort").Text = "abc");
            Tetikle(Alan<Button>("btnKaydet"), "Click", EventArgs.Empty);
            Assert.Equal("abc", Ini.Oku("Port"));
            Assert.NotEqual("Bağlantı kapatıldı.", UI(() => Alan<ListBox>("lstLog").Items[0]));
            var yeniPort = BosPort();
            UI(() => Alan<TextBox>("metroPort").Text = yeniPort);
            Tetikle(Alan<Button>("btnKaydet"), "Click", EventArgs.Empty);
            Assert.Equal(yeniPort, Ini.Oku("Port"));
            Assert.Throws<WebException>(() => Sor(port, "AAAAAAAA", "Bir"));
            Assert.Equal("MySQL", Sor(yeniPort, "AAAAAAAA", "Bir").VeritabaniTuru);
        }

        /// <summary>
        /// Checked names are stored joined by '|', and a company outside them is refused; with none
        /// checked, the stored value is empty and every company is served.
        /// </summary>
        [Fact]
        public void Sirket_kaydet_isaretlileri_yazar_servis_ona_uyar() {
            Ac("GuvenlikKodu=AAAAAAAA\nPort=" + port);
            var sirketler = Alan<CheckedListBox>("lstTanimliSirketler");
            UI(() => { sirketler.SetItemChecked(0, true); sirketler.SetItemChecked(1, true); });
            Tetikle(Alan<ToolStripMenuItem>("kaydetToolStripMenuItem"), "Click", EventArgs.Empty);
            Assert.Equal("Bir|Iki", Ini.Oku("TanimliSirket"));
            Assert.Equal("Uc şirket erişme yetkiniz bulunmamaktadır.", Sor(port, "AAAAAAAA", "Uc").HataMesaj);
            UI(() => { sirketler.SetItemChecked(0, false); sirketler.SetItemChecked(1, false); });
            Tetikle(Alan<ToolStripMenuItem>("kaydetToolStripMenuItem"), "Click", EventArgs.Empty);
            Assert.Equal("", Ini.Oku("TanimliSirket"));
            Assert.Equal("MySQL", Sor(port, "AAAAAAAA", "Uc").VeritabaniTuru);
        }

        /// <summary>
        /// With these settings the window is hidden once it opens; a double click on the tray icon
        /// shows it again in the normal state.
        /// </summary>
        [Fact]
        public void Acilista_kucultulen_pencere_gizlenir_tepsiye_cift_tiklamak_gosterir() {
            Ac("Port=" + port);
            Assert.False(UI(() => form.Visible));
            Tetikle(Alan<NotifyIcon>("notifyIcon1"), "MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(UI(() => form.Visible && form.WindowState == FormWindowState.Normal));
        }

        /// <summary>
        /// A good code and an allowed company give the connection string encrypted with the hashed
        /// key, the database kind and no error; a wrong code, an unknown company and an unlisted
        /// company each get their own message.
        /// </summary>
        [Fact]
        public void Servis_kod_ve_sirket_kurallarina_gore_cevap_verir() {
            Ac("GuvenlikKodu=AAAAAAAA,BBBBBBBB\nTanimliSirket=Bir|Iki\nPort=" + port);
            var cevap = Sor(port, "BBBBBBBB", "Bir");
            Assert.Equal(EncryptionService.Encrypt("Server=bir", true), cevap.BaglantiYolu);
            Assert.Equal("MySQL", cevap.VeritabaniTuru);
            Assert.Null(cevap.HataMesaj);
            Assert.Equal("SQL", Sor(port, "AAAAAAAA", "Iki").VeritabaniTuru);
            Assert.Equal("Güvenlik kodu yanlış.", Sor(port, "CCCCCCCC", "Bir").HataMesaj);
            Assert.Equal("Yok şirketi bulunamadı.", Sor(port, "AAAAAAAA", "Yok").HataMesaj);
            Assert.Equal("Uc şirket erişme yetkiniz bulunmamaktadır.", Sor(port, "AAAAAAAA", "Uc").HataMesaj);
        }
    }
}
