using System.Windows.Forms;
using Plugin.Pos.Hugin;

namespace PL_WINFORMS
{
    public partial class Service : Form, IBridge
    {
        private System.ComponentModel.IContainer components = null;

        public Service()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private TabControl tabControl1;
        private TabPage tabYazarkasa;
        private TabPage tabPVelvetra;
        private TabPage tabTasarim;
        private TabPage tabLogo;
        private TabPage tabNCR;
        private Button btnBaslat;
        private Button btnTestSatisi;
        private TreeView m_treeHandleList;
        private TextBox txtIngenico;
        private ListBox lstLog;
        private GroupBox groupBox4;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox cmbFaturaTasarimlari;
        private ComboBox cmbIrsaliyeTasarimlari;
        private ComboBox cmbMalTeslimFisiTasarimi;
        private ComboBox cmbBilgiFisi;
        private ComboBox comboBox1;
        private Button btnYaziciBaslat;
        private Button btnYaziciDurdur;
        private Button BtnVelvetraYaziciTasarla;
        private Label label8;
        private GroupBox groupBox3;
        private Label label6;
        private Label label7;
        private ComboBox cmbTeraziTuru;
        private ComboBox cmbTeraziPortu;
        private Button btnTeraziDinle;
        private Button button1;
        private Button button11;
        private Button btnExcelAktarim;
        private Button button9;
        private Button btnSatisIsle;
        private Button BtnKapat;
        private NotifyIcon ntfIcon;
        private System.IO.Ports.SerialPort serial1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new TabControl();
            this.tabYazarkasa = new TabPage();
            this.tabPVelvetra = new TabPage();
            this.tabTasarim = new TabPage();
            this.tabLogo = new TabPage();
            this.tabNCR = new TabPage();
            this.btnBaslat = new Button();
            this.btnTestSatisi = new Button();
            this.m_treeHandleList = new TreeView();
            this.txtIngenico = new TextBox();
            this.lstLog = new ListBox();
            this.groupBox4 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.cmbFaturaTasarimlari = new ComboBox();
            this.cmbIrsaliyeTasarimlari = new ComboBox();
            this.cmbMalTeslimFisiTasarimi = new ComboBox();
            this.cmbBilgiFisi = new ComboBox();
            this.comboBox1 = new ComboBox();
            this.btnYaziciBaslat = new Button();
            this.btnYaziciDurdur = new Button();
            this.BtnVelvetraYaziciTasarla = new Button();
            this.label8 = new Label();
            this.groupBox3 = new GroupBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.cmbTeraziTuru = new ComboBox();
            this.cmbTeraziPortu = new ComboBox();
            this.btnTeraziDinle = new Button();
            this.button1 = new Button();
            this.button11 = new Button();
            this.btnExcelAktarim = new Button();
            this.button9 = new Button();
            this.btnSatisIsle = new Button();
            this.BtnKapat = new Button();
            this.ntfIcon = new NotifyIcon(this.components);
            this.serial1 = new System.IO.Ports.SerialPort(this.components);
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPVelvetra);
            this.tabControl1.Controls.Add(this.tabYazarkasa);
            this.tabControl1.Controls.Add(this.tabTasarim);
            this.tabControl1.Controls.Add(this.tabLogo);
            this.tabControl1.Controls.Add(this.tabNCR);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(584, 400);
            //
            // tabPVelvetra: tarayıcıdaki POS için yazıcı servisi (3001, 3003, 3004 portları) ve terazi (3002)
            //
            this.tabPVelvetra.Controls.Add(this.groupBox4);
            this.tabPVelvetra.Controls.Add(this.groupBox3);
            this.tabPVelvetra.Name = "tabPVelvetra";
            this.tabPVelvetra.Text = "Velvetra Yazıcı";
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.cmbFaturaTasarimlari);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.cmbIrsaliyeTasarimlari);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.cmbMalTeslimFisiTasarimi);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.cmbBilgiFisi);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.comboBox1);
            this.groupBox4.Controls.Add(this.btnYaziciBaslat);
            this.groupBox4.Controls.Add(this.btnYaziciDurdur);
            this.groupBox4.Controls.Add(this.BtnVelvetraYaziciTasarla);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Location = new System.Drawing.Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(560, 220);
            this.groupBox4.Text = "Yazıcı Servisi";
            this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
            Etiket(this.label1, "label1", "Fatura Tasarımı", 20);
            Etiket(this.label2, "label2", "İrsaliye Tasarımı", 48);
            Etiket(this.label3, "label3", "Mal Teslim Fişi", 76);
            Etiket(this.label4, "label4", "Bilgi Fişi", 104);
            Etiket(this.label5, "label5", "Dolum Belgesi", 132);
            Secim(this.cmbFaturaTasarimlari, "cmbFaturaTasarimlari", 20);
            Secim(this.cmbIrsaliyeTasarimlari, "cmbIrsaliyeTasarimlari", 48);
            Secim(this.cmbMalTeslimFisiTasarimi, "cmbMalTeslimFisiTasarimi", 76);
            Secim(this.cmbBilgiFisi, "cmbBilgiFisi", 104);
            // boş seçenek yerleşik fiştir (siparisFisi); ardından Tasarim/BilgiFisi klasörünün dosyaları gelir
            this.cmbBilgiFisi.Items.Add("");
            Secim(this.comboBox1, "comboBox1", 132);
            Dugme(this.btnYaziciBaslat, "btnYaziciBaslat", "Yazıcıyı Başlat", 16, 176, this.btnYaziciBaslat_Click);
            Dugme(this.btnYaziciDurdur, "btnYaziciDurdur", "Yazıcıyı Durdur", 152, 176, this.btnYaziciDurdur_Click);
            this.btnYaziciDurdur.Enabled = false;
            Dugme(this.BtnVelvetraYaziciTasarla, "BtnVelvetraYaziciTasarla", "Tasarla", 288, 176, this.BtnVelvetraYaziciTasarla_Click);
            this.label8.Location = new System.Drawing.Point(424, 180);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 20);
            this.label8.Text = "3001 / 3003 / 3004";
            this.label8.Click += new System.EventHandler(this.Label8_Click);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.cmbTeraziTuru);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.cmbTeraziPortu);
            this.groupBox3.Controls.Add(this.btnTeraziDinle);
            this.groupBox3.Location = new System.Drawing.Point(8, 236);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(560, 120);
            this.groupBox3.Text = "Terazi (3002)";
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            Etiket(this.label6, "label6", "Terazi Türü", 20);
            Etiket(this.label7, "label7", "Terazi Portu", 48);
            Secim(this.cmbTeraziTuru, "cmbTeraziTuru", 20);
            Secim(this.cmbTeraziPortu, "cmbTeraziPortu", 48);
            Dugme(this.btnTeraziDinle, "btnTeraziDinle", "Terazi Dinle", 16, 80, this.btnTeraziDinle_Click);
            //
            // tabYazarkasa: yazar kasa (Hugin FP300 / Ingenico GMP3)
            //
            this.tabYazarkasa.Controls.Add(this.btnBaslat);
            this.tabYazarkasa.Controls.Add(this.btnTestSatisi);
            this.tabYazarkasa.Controls.Add(this.m_treeHandleList);
            this.tabYazarkasa.Controls.Add(this.txtIngenico);
            this.tabYazarkasa.Controls.Add(this.lstLog);
            this.tabYazarkasa.Name = "tabYazarkasa";
            this.tabYazarkasa.Text = "Yazar Kasa";
            Dugme(this.btnBaslat, "btnBaslat", "Başlat", 8, 8, this.btnBaslat_Click);
            Dugme(this.btnTestSatisi, "btnTestSatisi", "Test Satışı", 144, 8, this.btnTestSatisi_Click);
            this.m_treeHandleList.Location = new System.Drawing.Point(8, 44);
            this.m_treeHandleList.Name = "m_treeHandleList";
            this.m_treeHandleList.Size = new System.Drawing.Size(200, 140);
            this.m_treeHandleList.AfterSelect += new TreeViewEventHandler(this.m_treeHandleList_AfterSelect);
            this.txtIngenico.Location = new System.Drawing.Point(216, 44);
            this.txtIngenico.Multiline = true;
            this.txtIngenico.Name = "txtIngenico";
            this.txtIngenico.ReadOnly = true;
            this.txtIngenico.Size = new System.Drawing.Size(352, 140);
            this.lstLog.Location = new System.Drawing.Point(8, 192);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(560, 170);
            //
            // tabTasarim, tabLogo, tabNCR
            //
            this.tabTasarim.Controls.Add(this.button1);
            this.tabTasarim.Controls.Add(this.button11);
            this.tabTasarim.Name = "tabTasarim";
            this.tabTasarim.Text = "Tasarım";
            Dugme(this.button1, "button1", "Rapor Tasarla", 8, 8, this.button1_Click);
            Dugme(this.button11, "button11", "Tasarımları Düzenle", 144, 8, this.button11_Click);
            this.tabLogo.Controls.Add(this.btnExcelAktarim);
            this.tabLogo.Controls.Add(this.button9);
            this.tabLogo.Name = "tabLogo";
            this.tabLogo.Text = "Logo";
            Dugme(this.btnExcelAktarim, "btnExcelAktarim", "Excel Aktarım", 8, 8, this.btnExcelAktarim_Click);
            Dugme(this.button9, "button9", "Hızlı Fiyat Girişi", 144, 8, this.button9_Click_1);
            this.tabNCR.Controls.Add(this.btnSatisIsle);
            this.tabNCR.Name = "tabNCR";
            this.tabNCR.Text = "NCR";
            Dugme(this.btnSatisIsle, "btnSatisIsle", "Satış Dosyası İşle", 8, 8, this.btnSatisIsle_Click);
            //
            // BtnKapat, ntfIcon, serial1
            //
            Dugme(this.BtnKapat, "BtnKapat", "Kapat", 464, 416, this.BtnKapat_Click);
            this.ntfIcon.Text = "PL_WINFORMS";
            this.ntfIcon.BalloonTipText = "Yazıcı servisi arka planda çalışıyor.";
            this.ntfIcon.Icon = System.Drawing.SystemIcons.Application;
            this.ntfIcon.Click += new System.EventHandler(this.NtfIcon_Click);
            this.serial1.PortName = "COM1";
            this.serial1.BaudRate = 9600;
            //
            // Service
            //
            this.ClientSize = new System.Drawing.Size(600, 452);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.BtnKapat);
            this.Name = "Service";
            this.Text = "PL_WINFORMS Servis";
            this.Load += new System.EventHandler(this.Service_Load);
            this.Resize += new System.EventHandler(this.Service_Resize);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static void Etiket(Label l, string ad, string metin, int y)
        {
            l.Location = new System.Drawing.Point(16, y + 4);
            l.Name = ad;
            l.Size = new System.Drawing.Size(130, 20);
            l.Text = metin;
        }

        private static void Secim(ComboBox c, string ad, int y)
        {
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Location = new System.Drawing.Point(152, y);
            c.Name = ad;
            c.Size = new System.Drawing.Size(260, 21);
        }

        private static void Dugme(Button b, string ad, string metin, int x, int y, System.EventHandler tiklama)
        {
            b.Location = new System.Drawing.Point(x, y);
            b.Name = ad;
            b.Size = new System.Drawing.Size(128, 28);
            b.Text = metin;
            b.Click += tiklama;
        }
    }
}
