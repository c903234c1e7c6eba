namespace DordaRen.API {
    partial class frmMain {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstGuvenlikKodu = new System.Windows.Forms.ListBox();
            this.btnSil = new MetroFramework.Controls.MetroButton();
            this.btnKaydet = new MetroFramework.Controls.MetroButton();
            this.btnUret = new MetroFramework.Controls.MetroButton();
            this.metroLabel13 = new MetroFramework.Controls.MetroLabel();
            this.metroPort = new MetroFramework.Controls.MetroTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lstTanimliSirketler = new System.Windows.Forms.CheckedListBox();
            this.TanimliSirketMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kaydetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.TanimliSirketMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstGuvenlikKodu);
            this.groupBox1.Controls.Add(this.btnSil);
            this.groupBox1.Controls.Add(this.btnKaydet);
            this.groupBox1.Controls.Add(this.btnUret);
            this.groupBox1.Controls.Add(this.metroLabel13);
            this.groupBox1.Controls.Add(this.metroPort);
            this.groupBox1.Location = new System.Drawing.Point(23, 63);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(431, 232);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bağlantı bilgileri : ";
            // 
            // lstGuvenlikKodu
            // 
            this.lstGuvenlikKodu.FormattingEnabled = true;
            this.lstGuvenlikKodu.Location = new System.Drawing.Point(6, 91);
            this.lstGuvenlikKodu.Name = "lstGuvenlikKodu";
            this.lstGuvenlikKodu.Size = new System.Drawing.Size(421, 95);
            this.lstGuvenlikKodu.TabIndex = 49;
            this.lstGuvenlikKodu.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstGuvenlikKodu_MouseDoubleClick);
            // 
            // btnSil
            // 
            this.btnSil.AccessibleDescription = "NULL";
            this.btnSil.AccessibleName = "";
            this.btnSil.BackColor = System.Drawing.Color.Red;
            this.btnSil.FontSizeW = 0F;
            this.btnSil.ForeColor = System.Drawing.Color.White;
            this.btnSil.Location = new System.Drawing.Point(6, 192);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(421, 30);
            this.btnSil.TabIndex = 48;
            this.btnSil.TabStop = false;
            this.btnSil.Tag = "F7";
            this.btnSil.Text = "Sil";
            this.btnSil.UseCustomBackColor = true;
            this.btnSil.UseCustomForeColor = true;
            this.btnSil.UseSelectable = true;
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.AccessibleDescription = "NULL";
            this.btnKaydet.AccessibleName = "";
            this.btnKaydet.BackColor = System.Drawing.Color.Honeydew;
            this.btnKaydet.FontSizeW = 0F;
            this.btnKaydet.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnKaydet.Location = new System.Drawing.Point(313, 19);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(115, 30);
            this.btnKaydet.TabIndex = 48;
            this.btnKaydet.TabStop = false;
            this.btnKaydet.Tag = "F7";
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.UseCustomBackColor = true;
            this.btnKaydet.UseSelectable = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnUret
            // 
            this.btnUret.AccessibleDescription = "NULL";
            this.btnUret.AccessibleName = "";
            this.btnUret.BackColor = System.Drawing.Color.Honeydew;
            this.btnUret.FontSizeW = 0F;
            this.btnUret.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnUret.Location = new System.Drawing.Point(6, 55);
            this.btnUret.Name = "btnUret";
            this.btnUret.Size = new System.Drawing.Size(422, 30);
            this.btnUret.TabIndex = 48;
            this.btnUret.TabStop = false;
            this.btnUret.Tag = "F7";
            this.btnUret.Text = "Güvenlik Kodu Üret ";
            this.btnUret.UseCustomBackColor = true;
            this.btnUret.UseSelectable = true;
            this.btnUret.Click += new System.EventHandler(this.btnUret_Click);
            // 
            // metroLabel13
            // 
            this.metroLabel13.AccessibleDescription = "";
            this.metroLabel13.AccessibleName = "Ekran_Urun_Aciklama";
            this.metroLabel13.FontSize = MetroFramework.MetroLabelSize.Custom;
            this.metroLabel13.FontSizeW = 18F;
            this.metroLabel13.Location = new System.Drawing.Point(6, 19);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(104, 30);
            this.metroLabel13.TabIndex = 5;
            this.metroLabel13.Text = "Port : ";
            this.metroLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroPort
            // 
            this.metroPort.CustomButton.Image = null;
            this.metroPort.CustomButton.Location = new System.Drawing.Point(164, 2);
            this.metroPort.CustomButton.Name = "";
            this.metroPort.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.metroPort.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroPort.CustomButton.TabIndex = 1;
            this.metroPort.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroPort.CustomButton.UseSelectable = true;
            this.metroPort.CustomButton.Visible = false;
            this.metroPort.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.metroPort.Lines = new string[] {
        "1420"};
            this.metroPort.Location = new System.Drawing.Point(115, 19);
            this.metroPort.MaxLength = 32767;
            this.metroPort.Name = "metroPort";
            this.metroPort.PasswordChar = '\0';
            this.metroPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroPort.SelectedText = "";
            this.metroPort.SelectionLength = 0;
            this.metroPort.SelectionStart = 0;
            this.metroPort.ShortcutsEnabled = true;
            this.metroPort.Size = new System.Drawing.Size(192, 30);
            this.metroPort.TabIndex = 4;
            this.metroPort.Text = "1420";
            this.metroPort.UseCustomBackColor = true;
            this.metroPort.UseSelectable = true;
            this.metroPort.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.metroPort.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstLog);
            this.groupBox2.Location = new System.Drawing.Point(461, 63);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(329, 85);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // lstLog
            // 
            this.lstLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLog.FormattingEnabled = true;
            this.lstLog.Location = new System.Drawing.Point(3, 16);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(323, 66);
            this.lstLog.TabIndex = 49;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "DordaRen API";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lstTanimliSirketler);
            this.groupBox3.Location = new System.Drawing.Point(461, 151);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(329, 144);
            this.groupBox3.TabIndex = 50;
            this.groupBox3.TabStop = false;
            // 
            // lstTanimliSirketler
            // 
            this.lstTanimliSirketler.ContextMenuStrip = this.TanimliSirketMenu;
            this.lstTanimliSirketler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTanimliSirketler.FormattingEnabled = true;
            this.lstTanimliSirketler.Location = new System.Drawing.Point(3, 16);
            this.lstTanimliSirketler.Name = "lstTanimliSirketler";
            this.lstTanimliSirketler.Size = new System.Drawing.Size(323, 125);
            this.lstTanimliSirketler.TabIndex = 0;
            // 
            // TanimliSirketMenu
            // 
            this.TanimliSirketMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kaydetToolStripMenuItem});
            this.TanimliSirketMenu.Name = "TanimliSirketMenu";
            this.TanimliSirketMenu.Size = new System.Drawing.Size(111, 26);
            // 
            // kaydetToolStripMenuItem
            // 
            this.kaydetToolStripMenuItem.Name = "kaydetToolStripMenuItem";
            this.kaydetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.kaydetToolStripMenuItem.Text = "Kaydet";
            this.kaydetToolStripMenuItem.Click += new System.EventHandler(this.kaydetToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 301);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "DordaRen Server";
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.TanimliSirketMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroTextBox metroPort;
        private MetroFramework.Controls.MetroLabel metroLabel13;
        private System.Windows.Forms.ListBox lstGuvenlikKodu;
        private MetroFramework.Controls.MetroButton btnSil;
        private MetroFramework.Controls.MetroButton btnUret;
        private MetroFramework.Controls.MetroButton btnKaydet;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox lstLog;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckedListBox lstTanimliSirketler;
        private System.Windows.Forms.ContextMenuStrip TanimliSirketMenu;
        private System.Windows.Forms.ToolStripMenuItem kaydetToolStripMenuItem;
    }
}
