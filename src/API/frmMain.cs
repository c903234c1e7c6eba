/*
 * Runs a desktop window that hosts a JSON-over-HTTP service on localhost and manages the settings
 * that service checks. The constructor loads the security codes, the port and the checked company
 * names from the INI store, then opens the host, and saving a new port closes and reopens it.
 * Security codes are stored as one comma-joined INI value. Allowed companies are stored as a
 * pipe-joined value and mirrored in the static TanimliSirketler list. ApplicationService reads the
 * codes from the INI store on each request and reads TanimliSirketler directly, so edits in the
 * window apply without restarting the host.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using System.Windows.Forms;
using Welroria.Domain.Model;
using Welroria.Infrastructure;
using Welroria.Services;
using Welroria.Services.IniService;
using Welroria.Services.Message;
using MetroFramework.Forms;

namespace DordaRen.API {
    public partial class frmMain : MetroForm {
        /// <summary>
        /// Static so the service instances created by the host read the same list the window edits.
        /// Null, or holding only empty strings, means every company is allowed.
        /// </summary>
        private static List<string> TanimliSirketler;
        private WebServiceHost myHost;
        public frmMain() {
            InitializeComponent();
           
            // Empty pieces are dropped, so an empty INI value adds no entries.
            var guvenlikkodlari = GetirGuvenlikKodlar().Split(',').Where(a => a.Length > 0).ToList();
            for (int i = 0; i < guvenlikkodlari.Count; i++)
                lstGuvenlikKodu.Items.Add(guvenlikkodlari[i]);


            metroPort.Text = Ini.Oku("Port");
            if (metroPort.Text.Length == 0)
                metroPort.Text = "1420";



            // Checked state is set by index, so the loop below relies on the items following this
            // company order.
            lstTanimliSirketler.DataSource = LocalSettings.CompanyList.Select(a => a.CompanyName).ToList();
            TanimliSirketler = Ini.Oku("TanimliSirket").Split('|').Where(a => a != null && a.Length > 0).ToList();


            for (int i = 0; i < lstTanimliSirketler.Items.Count; i++)
            {
                // A saved name that no longer matches any company is ignored.
                if (TanimliSirketler.Where(a => a == lstTanimliSirketler.Items[i].ToString()).Count() > 0)
                    lstTanimliSirketler.SetItemChecked(i, true);
            }

            OpenPort();


        }


        private void Log(string text) {
            // The newest message goes to the top.
            lstLog.Items.Insert(0, text);
        }


        private void OpenPort() {

            // Uses the port box text as typed; a non-numeric port makes the Uri constructor or
            // Open throw, which is caught below and only logged.
            string uriString = "http://localhost:" + metroPort.Text + "/";

            try {
                // Create the ServiceHost.
                myHost = new WebServiceHost(typeof(ApplicationService), new Uri(uriString));
                // Open the ServiceHost to start listening for messages. Since
                // no endpoints are explicitly configured, the runtime will create
                // one endpoint per base address for each service contract implemented
                // by the service.
                myHost.Open();
                Log("Bağlantı aktif!");
                // Minimizing triggers frmMain_Resize, which hides the window behind the tray icon.
                WindowState = FormWindowState.Minimized;

            } catch (Exception ex) {
                Log(ex.Message);
            }

            Console.ReadLine();
        }

        private void ClosePort() {

            if (myHost == null)
                return;

            // A faulted host cannot be closed gracefully, so it is aborted instead.
            if (myHost.State == CommunicationState.Faulted)
                myHost.Abort();
            else
                myHost.Close();
            Log("Bağlantı kapatıldı.");
        }

        public string GetirGuvenlikKodlar() {
            return Ini.Oku("GuvenlikKodu");
        }

        /// <summary>
        /// Builds an 8-letter code from A–Z, puts it at the top of the list and appends it to the
        /// comma-joined INI value.
        /// </summary>
        private void btnUret_Click(object sender, EventArgs e) {
            StringBuilder _out = new StringBuilder();

            using (RandomNumberGenerator _r = RandomNumberGenerator.Create()) {
                byte[] b = new byte[1];
                for (int i = 0; i < 8; i++) {
                    // 234 is 9 × 26, so accepting only bytes 0–233 gives each letter an equal
                    // chance; for example, byte 27 gives 27 % 26 = 1, which is char 66, 'B'.
                    do { _r.GetBytes(b); } while (b[0] >= 234);
                    char c = Convert.ToChar(65 + b[0] % 26);
                    _out.Append(c);
                }
            }
            lstGuvenlikKodu.Items.Insert(0, _out.ToString().Replace(",", ""));
            var eski = GetirGuvenlikKodlar();
            // The comma is added only when codes already exist, so the first stored code has no
            // leading comma.
            if (eski != null && eski.Length > 0)
                eski += ",";

            if (eski == null)
                eski = "";

            eski += lstGuvenlikKodu.Items[0].ToString();

            Ini.Yaz("GuvenlikKodu", eski);
        }

        private void btnSil_Click(object sender, EventArgs e) {
            var eski = GetirGuvenlikKodlar();
            var guvenlikkodu = (lstGuvenlikKodu.SelectedItem ?? "").ToString();
            if (guvenlikkodu == null || guvenlikkodu == "")
                return;
            lstGuvenlikKodu.Items.Remove(guvenlikkodu);
            // The comma-prefixed form is removed first, then the comma-suffixed form, then the
            // bare code, so the list stays comma-joined; for example, removing B from "A,B,C"
            // gives "A,C", and from "B" gives "".
            var yeni = eski.Replace("," + guvenlikkodu, "").Replace(guvenlikkodu + ",", "").Replace(guvenlikkodu, "");

            Ini.Yaz("GuvenlikKodu", yeni);
        }

        private void btnKaydet_Click(object sender, EventArgs e) {
            // Closes the running host, saves the port, then opens a new host on it; the port stays
            // saved even if that open fails.
            ClosePort();
            Ini.Yaz("Port", metroPort.Text);
            OpenPort();
        }

        private void lstGuvenlikKodu_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (lstGuvenlikKodu.SelectedItem == null)
                return;
            Clipboard.SetText((lstGuvenlikKodu.SelectedItem ?? "").ToString());
            WelroriaMessage.Show(this, "Başarıyla kopyalandı.");
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e) {
            Show();
            WindowState = FormWindowState.Normal;
        }

        private void frmMain_Resize(object sender, EventArgs e) {
            if (FormWindowState.Minimized == this.WindowState) {
                this.Hide();
                notifyIcon1.BalloonTipText = this.Text + " arka planda çalışmaya devam ediyor.";
                notifyIcon1.ShowBalloonTip(5);
            }
        }

        private void kaydetToolStripMenuItem_Click(object sender, EventArgs e) {
            string sirketler="";
            foreach (var item in lstTanimliSirketler.CheckedItems)
                sirketler += item.ToString()+"|";
            if (sirketler.EndsWith("|"))
                sirketler = sirketler.Substring(0, sirketler.Length - 1);

            // With nothing checked, sirketler is "" and Split yields one empty string, which the
            // service treats as no restriction.
            TanimliSirketler = sirketler.Split('|').ToList();
            Ini.Yaz("TanimliSirket", sirketler);

        }


        public class ApplicationService : IAppService {

            /// <summary>
            /// Checks in order that the key equals a stored code, that the company exists and that
            /// it is allowed; each failure sets only HataMesaj. On success it returns the encrypted
            /// connection string and the type "MySQL", or "SQL" for any other type.
            /// </summary>
            public RBaglantiBilgileri BaglantiBilgileri(QBaglantiBilgileri baglantiBilgileri) {
                if (Ini.Oku("GuvenlikKodu").Split(',').Where(a => a.Length > 0 && a == baglantiBilgileri.GuvenlikAnahtar).Count() > 0) {
                    var sirket = LocalSettings.CompanyList.Where(a => a.CompanyName == baglantiBilgileri.SirketAdi).FirstOrDefault();
                    if (sirket == null)
                        return new RBaglantiBilgileri { HataMesaj = baglantiBilgileri.SirketAdi+" şirketi bulunamadı." };
                    if(TanimliSirketler==null || TanimliSirketler.Where(a => a == sirket.CompanyName).Count() > 0 ||  TanimliSirketler.Where(a => a != null && a.Length>0).Count()==0)
                        return new RBaglantiBilgileri { BaglantiYolu = EncryptionService.Encrypt(sirket.DBConnectionString, true), VeritabaniTuru = sirket.DBType == DatabaseType.MySQL ? "MySQL" : "SQL" };
                    return new RBaglantiBilgileri { HataMesaj = sirket.CompanyName+" şirket erişme yetkiniz bulunmamaktadır." };
                }
                return new RBaglantiBilgileri { HataMesaj = "Güvenlik kodu yanlış." };
            }

        }

        /// <summary>
        /// WebServiceHost serves this as POST /BaglantiBilgileri; because the body style is
        /// Wrapped, the JSON argument sits under the property baglantiBilgileri.
        /// </summary>
        [ServiceContract]
        public interface IAppService {
            [OperationContract]
            [WebInvoke(UriTemplate = "/BaglantiBilgileri", Method = "POST",
                BodyStyle = WebMessageBodyStyle.Wrapped,
                ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
            RBaglantiBilgileri BaglantiBilgileri(QBaglantiBilgileri baglantiBilgileri);
        }
    }
}
