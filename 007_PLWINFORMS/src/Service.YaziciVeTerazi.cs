/*
 * Part of the Service form that runs the printing and weighing side of the app: it starts
 * WebSocket servers for print requests (port 3001), end-of-day reports (3003), a display channel
 * (3004) and scale readings (3002). Scale lines arrive on a serial port, are parsed per scale
 * model in WriteData, and the latest weight and stable flag are kept in TeraziValue and
 * Terazi1Sabitmi. These values are broadcast to every scale client and also returned to any client
 * that sends a message. TeraziOlustur and AktifPortlar must fill the two scale combos before
 * btnTeraziDinle casts their selected items, and the start buttons must run before their stop
 * buttons, because stopping calls Stop on servers the start handlers create. hesapFisiYazdir
 * totals an order and prints it through DevExpress, using yaziyaCevir for the amount in Turkish
 * words.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using Hugin.POS;
using OBREVIK.DorsaRel;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using Newtonsoft.Json;
using Plugin.Pos.Hugin;
using PL_WINFORMS.classes;
using PL_WINFORMS.Logo;
using PL_WINFORMS.Screen;
using PL_WINFORMS.Tasarim;
using SuperSocket.SocketBase;
using SuperWebSocket;
using System.Windows.Threading;

namespace PL_WINFORMS
{
    public partial class Service : Form,IBridge
    {
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }
        

        /// <summary>
        /// Opens the report designer as a modal dialog; button11_Click does the same.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            RaporTasarla rtasarla = new RaporTasarla();
            rtasarla.ShowDialog();
        }
        /// <summary>
        /// Spells a money amount in Turkish capitals for printed totals. For example, 1234.50
        /// becomes "1234,50"; the lira part is padded to "000000000000001234" and read as six
        /// three-digit groups from KATRİLYON down to units. The fifth group "001" gives "BİN", and
        /// "234" gives "İKİYÜZOTUZDÖRT". Kuruş "50" adds "ELLİ", so the result is
        /// "BİNİKİYÜZOTUZDÖRT TL ELLİ Kr.".
        /// </summary>
        string yaziyaCevir(decimal tutar)
        {
            // The dot is swapped for a comma, so the split below works whether the current culture
            // writes the decimal separator as '.' or ','.
            string yToplam = tutar.ToString("F2").Replace('.', ',');
            string txt_ = yToplam.Substring(0, yToplam.IndexOf(','));
            // Always exactly two kuruş digits, because of the "F2" format.
            string txt__ = yToplam.Substring(yToplam.IndexOf(',') + 1, 2);

            string yaziyaCevrilmisFiyat = "";

            string[] birler = { "", "BİR", "İKİ", "ÜÇ", "DÖRT", "BEŞ", "ALTI", "YEDİ", "SEKİZ", "DOKUZ" };
            string[] onlar = { "", "ON", "YİRMİ", "OTUZ", "KIRK", "ELLİ", "ALTMIŞ", "YETMİŞ", "SEKSEN", "DOKSAN" };
            // Group names line up with the six padded groups by index i/3; the empty last entry
            // means the units group gets no suffix.
            string[] yukseklik = { "KATRİLYON", "TRİLYON", "MİLYAR", "MİLYON", "BİN", "" };

            int icHaneSay = 6;
            string geciciTutar;

            // Pads to 18 digits so every group is exactly three characters long.
            txt_ = txt_.PadLeft(icHaneSay * 3, '0');

            for (int i = 0; i < icHaneSay * 3; i += 3)
            {
                geciciTutar = "";

                if (txt_.Substring(i, 1) != "0")
                    geciciTutar += birler[Convert.ToInt32(txt_.Substring(i, 1))] + "YÜZ";

                // Turkish says "YÜZ" rather than "BİRYÜZ" for a single hundred, so 100 reads
                // "YÜZ".
                if (geciciTutar == "BİRYÜZ") geciciTutar = "YÜZ";

                geciciTutar += onlar[Convert.ToInt32(txt_.Substring(i + 1, 1))];
                geciciTutar += birler[Convert.ToInt32(txt_.Substring(i + 2, 1))];
                // A group that is all zeros stays empty and gets no scale word, so 1000000 gives
                // "BİRMİLYON" with nothing for its zero thousands.
                if (geciciTutar != "") geciciTutar += yukseklik[i / 3];
                // Only an exact thousands group of 1 is shortened, giving "BİN". A group such as
                // 101 stays "YÜZBİRBİN".
                if (geciciTutar == "BİRBİN") geciciTutar = "BİN";

                yaziyaCevrilmisFiyat += geciciTutar;
            }

            // " TL " is added only when the lira part is not zero, so 0.05 gives "BEŞ Kr." with no
            // lira part.
            if (yaziyaCevrilmisFiyat != "") yaziyaCevrilmisFiyat += " TL ";
            // Records the length before kuruş words so the code can tell afterwards whether any
            // were appended.
            var tlDoluMu = yaziyaCevrilmisFiyat.Length;

            if (txt__.Substring(0, 1) != "0") yaziyaCevrilmisFiyat += onlar[Convert.ToInt32(txt__.Substring(0, 1))];
            if (txt__.Substring(1, 1) != "0") yaziyaCevrilmisFiyat += birler[Convert.ToInt32(txt__.Substring(1, 1))];
            // When no kuruş word was added, "SIFIR Kr." is written instead. For 0.00 the whole
            // result is "SIFIR Kr.".
            if (yaziyaCevrilmisFiyat.Length > tlDoluMu) yaziyaCevrilmisFiyat += " Kr."; else yaziyaCevrilmisFiyat += "SIFIR Kr.";


            return yaziyaCevrilmisFiyat;
        }
        /// <summary>
        /// Opens the quick-operations dialog modally.
        /// </summary>
        private void btnExcelAktarim_Click(object sender, EventArgs e)
        {
            LogoHizliIslemler logoHIzliIslem = new LogoHizliIslemler();
            logoHIzliIslem.ShowDialog();
        }
        /// <summary>
        /// Starts the print-request server on 3001, the end-of-day server on 3003, and then the
        /// display server. Any setup or start failure returns before the buttons and combos are
        /// switched, so the user can press start again.
        /// </summary>
        private void btnYaziciBaslat_Click(object sender, EventArgs e)
        {

            appServer = new WebSocketServer();
            if (!appServer.Setup(3001))
            {
                MessageBox.Show("Hata: 3001");
                return;
            }
            // The handler is attached after Setup and before Start, so messages that arrive once
            // the server is listening are already handled.
            appServer.NewMessageReceived += appServer_NewMessageReceived;
            if (!appServer.Start())
            {
                MessageBox.Show("Hata: Start");
                appServer.Stop();
                return;
            }

            appGunsonuServer = new WebSocketServer();
            if (!appGunsonuServer.Setup(3003))
            {
                MessageBox.Show("Hata: 3003");
                return;
            }
            appGunsonuServer.NewMessageReceived += appGunsonuServer_NewMessageReceived;
            if (!appGunsonuServer.Start())
            {
                MessageBox.Show("Hata: Start");
                appGunsonuServer.Stop();
                return;
            }

            ekranBaslat();


            // The chosen invoice, delivery-slip and waybill designs are copied into fields here.
            // The combos are then locked so these choices cannot change while the servers run.
            secilenFaturaTasarimi = cmbFaturaTasarimlari.SelectedItem == null
                ? null
                : cmbFaturaTasarimlari.SelectedItem.ToString();

            secilenMalTeslimFisiTasarimi = cmbMalTeslimFisiTasarimi.SelectedItem == null
                ? null
                : cmbMalTeslimFisiTasarimi.SelectedItem.ToString();

            secilenIrsaliyeTasarimi = cmbIrsaliyeTasarimlari.SelectedItem == null
                ? null
                : cmbIrsaliyeTasarimlari.SelectedItem.ToString();

            cmbFaturaTasarimlari.Enabled = false;
            cmbMalTeslimFisiTasarimi.Enabled = false;
            cmbIrsaliyeTasarimlari.Enabled = false;

            btnYaziciBaslat.Enabled = false;
            btnYaziciDurdur.Enabled = true;
        }

        /// <summary>
        /// Restores the controls and stops all three servers created by btnYaziciBaslat. It expects
        /// that handler to have run first.
        /// </summary>
        private void btnYaziciDurdur_Click(object sender, EventArgs e)
        {
            btnYaziciBaslat.Enabled = true;
            btnYaziciDurdur.Enabled = false;
            cmbFaturaTasarimlari.Enabled = true;
            cmbMalTeslimFisiTasarimi.Enabled = true;
            cmbIrsaliyeTasarimlari.Enabled = true;

            appServer.Stop();
            appGunsonuServer.Stop();
            ekranServer.Stop();
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        private void button11_Click(object sender, EventArgs e)
        {
            RaporTasarla rtasarla = new RaporTasarla();
            rtasarla.ShowDialog();
        }

        private void button9_Click(object sender, EventArgs e)
        {
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the quick price-entry dialog modally.
        /// </summary>
        private void button9_Click_1(object sender, EventArgs e)
        {
            HizliFiyatGirisi hfg = new HizliFiyatGirisi();
            hfg.ShowDialog();
        }

        /// <summary>
        /// Fills the scale-model combo. WriteData compares the Adi values as strings, and the Index
        /// values are exposed as the combo's value.
        /// </summary>
        private void TeraziOlustur()
        {
            List<Service.TeraziTuru> list = new List<Service.TeraziTuru>();
            list.Add(new Service.TeraziTuru()
            {
                Adi = "CAS",
                Index = 1
            });
            list.Add(new Service.TeraziTuru()
            {
                Adi = "TEM",
                Index = 2
            });
            list.Add(new Service.TeraziTuru()
            {
                Adi = "TEM_EGE_TB",
                Index = 3
            });
            list.Add(new Service.TeraziTuru()
            {
                Adi = "CAS_SW_II",
                Index = 4
            });
            list.Add(new Service.TeraziTuru()
            {
                Adi = "CAS_SW",
                Index = 5
            });
            this.cmbTeraziTuru.DataSource = (object)list;
            this.cmbTeraziTuru.DisplayMember = "Adi";
            this.cmbTeraziTuru.ValueMember = "Index";
        }

        /// <summary>
        /// Fills the port combo. The first entry has a null PortAdi, and btnTeraziDinle treats that
        /// as no port chosen. COM20 is always listed after the detected ports.
        /// </summary>
        private void AktifPortlar()
        {
            List<Service.Portlar> list = new List<Service.Portlar>();
            string[] portNames = SerialPort.GetPortNames();
            list.Add(new Service.Portlar()
            {
                PortAdi = (string)null
            });
            foreach (string name in portNames)
                list.Add(new Service.Portlar()
                {
                    PortAdi = name
                });
            list.Add(new Service.Portlar()
            {
                PortAdi = "COM20"
            });
            // ValueMember and DisplayMember are set after DataSource, so the display name is taken
            // from PortAdi.
            this.cmbTeraziPortu.DataSource = (object)list;
            this.cmbTeraziPortu.ValueMember = "PortAdi";
            this.cmbTeraziPortu.DisplayMember = "PortAdi";
        }

        /// <summary>
        /// Answers any incoming text with the current reading as "weight|||True/False". This is the
        /// same format WriteData pushes to all sessions. The weight is formatted with the current
        /// culture.
        /// </summary>
        private void teraziServer_NewMessageReceived(WebSocketSession session, string message)
        {
            session.Send(this.TeraziValue.ToString() + "|||" + this.Terazi1Sabitmi.ToString());
        }

        /// <summary>
        /// Starts the display server on port 3004. Failures are only reported, and the start
        /// handler carries on without it.
        /// </summary>
        private void ekranBaslat()
        {
            this.ekranServer = new WebSocketServer();
            if (!this.ekranServer.Setup(3004))
            {
                MessageBox.Show("Hata: 3004");
            }
            else
            {
                this.ekranServer.NewMessageReceived += new SessionHandler<WebSocketSession, string>(this.ekranServer_NewMessageReceived);
                if (!this.ekranServer.Start())
                {
                    MessageBox.Show("Hata: Start");
                }
            }
        }

        /// <summary>
        /// Echoes each message back to the session that sent it.
        /// </summary>
        private void ekranServer_NewMessageReceived(WebSocketSession session, string value)
        {
            session.Send(value);
        }

        /// <summary>
        /// Toggles listening based on the button caption. The caption changes before the server is
        /// set up, so even if setup or opening the port fails, the next click takes the stop
        /// branch.
        /// </summary>
        private void btnTeraziDinle_Click(object sender, EventArgs e)
        {
            if (this.btnTeraziDinle.Text == "Terazi Dinle")
            {
                this.btnTeraziDinle.Text = "Terazi Durdur";
                this.teraziServer = new WebSocketServer();
                if (!this.teraziServer.Setup(3002))
                {
                    MessageBox.Show("Hata: 3002");
                }
                else
                {
                    this.teraziServer.NewMessageReceived += new SessionHandler<WebSocketSession, string>(this.teraziServer_NewMessageReceived);
                    if (!this.teraziServer.Start())
                    {
                        MessageBox.Show("Hata: Start");
                    }
                    else
                    {
                        // Both combos are cast directly, which depends on TeraziOlustur and
                        // AktifPortlar having bound their lists.
                        this.terazi1 = (Service.TeraziTuru)this.cmbTeraziTuru.SelectedItem;
                        Service.Portlar selectedItem = (Service.Portlar)this.cmbTeraziPortu.SelectedItem;
                        if (selectedItem.PortAdi != null)
                        {
                            // Port settings are applied only while the port is closed. They use
                            // 9600 baud, 8 data bits, no parity and one stop bit, with RTS
                            // handshake for every model except TEM_EGE_TB.
                            if (!this.serial1.IsOpen)
                            {
                                this.serial1.PortName = selectedItem.PortAdi;
                                this.serial1.BaudRate = 9600;
                                if (this.terazi1.Adi == "TEM_EGE_TB")
                                    this.serial1.Handshake = Handshake.None;
                                else
                                    this.serial1.Handshake = Handshake.RequestToSend;
                                this.serial1.Parity = Parity.None;
                                this.serial1.DataBits = 8;
                                this.serial1.StopBits = StopBits.One;
                            }
                            // The DataReceived handler is attached only after a successful open,
                            // so ReadIn never runs on a closed port.
                            try
                            {
                                if (!this.serial1.IsOpen)
                                    this.serial1.Open();
                                if (this.serial1.IsOpen)
                                    this.serial1.DataReceived += new SerialDataReceivedEventHandler(this.ReadIn);
                            }
                            catch (Exception)
                            {
                                // On an open failure the port is closed and opened once more. Only
                                // if that second attempt fails is the user told the port could not
                                // be opened.
                                try
                                {
                                    this.serial1.Close();
                                    if (!this.serial1.IsOpen)
                                        this.serial1.Open();
                                    if (this.serial1.IsOpen)
                                        this.serial1.DataReceived += new SerialDataReceivedEventHandler(this.ReadIn);
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show(this.cmbTeraziPortu.Text + " Port AÇILAMADI");
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Port seçmediniz.");
                        }
                    }
                }
            }
            else
            {
                // Stopping closes the serial port and the scale WebSocket server.
                if (this.serial1.IsOpen)
                    this.serial1.Close();
                this.teraziServer.Stop();
                this.btnTeraziDinle.Text = "Terazi Dinle";
            }
        }

        /// <summary>
        /// Runs when serial data arrives and reads one complete line. Any read exception is
        /// swallowed, so that line is simply dropped.
        /// </summary>
        private void ReadIn(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string message = this.serial1.ReadLine();
                // Dispatcher.CurrentDispatcher belongs to the thread raising DataReceived, so with
                // Send priority WriteData runs on that same thread.
                Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Send, (Delegate)new Service.UpdateUiTextDelegate(this.WriteData), (object)message);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Set by WriteData to true only after a stable reading is parsed.
        /// </summary>
        public bool Terazi1Sabitmi { get; set; }
        /// <summary>
        /// Last parsed weight, kept in the field terazi. Unstable or unparsable lines leave it
        /// unchanged, except for a failed CAS stable line, which resets it to 0.
        /// </summary>
        public double TeraziValue {
            get { return terazi;} set {terazi = value;} }
        private void WriteData(string message)
        {
            
            // A null model name is handled like CAS.
            if (this.terazi1.Adi?.ToUpper() == "CAS" || this.terazi1.Adi == null)
            {
                // CAS lines start with S for stable or U for unstable. For example, "S   1.250kg"
                // is trimmed to "1.250kg", then becomes "1,250", and parses as 1.25.
                if (message.Substring(0, 1) == "S")
                {
                    string str = message.Trim(new char[1]
                    {
            'S'
                    }).Trim(new char[1] { 'U' }).Trim().ToLower().Replace("kg", "")
                        .Replace(".", ",")
                        .Replace(" ", "");
                    try
                    {
                        this.TeraziValue = Convert.ToDouble(str);
                        Terazi1Sabitmi = true;
                    }
                    catch (Exception)
                    {
                        // A stable line that fails to parse resets the weight to zero and marks it
                        // unstable.
                        this.TeraziValue = 0.0;
                        Terazi1Sabitmi = false;
                    }
                }
                // The unstable value is parsed but discarded; only the flag is cleared, so clients
                // keep seeing the last stable weight.
                if (message.Substring(0, 1) == "U")
                {
                    string str = message.Trim(new char[1]
                    {
            'S'
                    }).Trim(new char[1] { 'U' }).Trim().ToLower().Replace("kg", "")
                        .Replace(".", ",")
                        .Replace(" ", "");
                    try
                    {
                        Convert.ToDouble(str);
                        Terazi1Sabitmi = false;
                    }
                    catch (Exception)
                    {
                        Terazi1Sabitmi = false;
                    }
                }
            }
            else
            {
                if (this.terazi1.Adi == "TEM")
                {
                    // TEM lines beginning "ST" carry the weight in the seven characters starting
                    // at index 8. A failed parse clears the flag but keeps the previous weight.
                    if (message.Substring(0, 2) == "ST")
                    {
                        string str = message.Substring(8, 7).Replace(".", ",");
                        try
                        {
                            this.TeraziValue = Convert.ToDouble(str);
                            Terazi1Sabitmi = true;
                        }
                        catch (Exception)
                        {
                            Terazi1Sabitmi = false;
                        }
                    }
                }
                else if (this.terazi1.Adi == "TEM_EGE_TB")
                {
                    // TEM_EGE_TB lines start with '+'. The first nine characters hold the signed
                    // weight, and '+' and spaces are removed from them.
                    if (message.Substring(0, 1) == "+")
                    {
                        try
                        {
                            string str = message.Substring(0, 9).Replace(".", ",").Replace(" ", "").Replace("+", "");
                            this.TeraziValue = Convert.ToDouble(str);
                            Terazi1Sabitmi = true;
                        }
                        catch (Exception)
                        {
                            Terazi1Sabitmi = false;
                        }
                    }
                }
                else if (this.terazi1.Adi == "CAS_SW_II")
                {
                    // CAS_SW_II lines carry no prefix, so the whole line is parsed. CAS_SW has no
                    // branch, so for it only the stored values are rebroadcast.
                    try
                    {
                        string str = message.Trim().ToLower().Replace("kg", "")
                            .Replace(".", ",")
                            .Replace(" ", "");
                        this.TeraziValue = Convert.ToDouble(str);
                        Terazi1Sabitmi = true;
                    }
                    catch (Exception)
                    {
                        Terazi1Sabitmi = false;
                    }
                }
            }
            // Every line, whether it parsed or not, triggers a push of "weight|||flag" to all
            // connected scale clients.
            foreach (WebSocketSession allSession in this.teraziServer.GetAllSessions())
                allSession.Send(this.TeraziValue.ToString() + "|||" + this.Terazi1Sabitmi.ToString());
        }

        /// <summary>
        /// Computes per-line and order totals, then prints either the built-in order slip or the
        /// layout chosen in cmbBilgiFisi to the printer named "Perakende". Each line's computed
        /// totals are written back into its SiparisDetayView so the report can show them.
        /// </summary>
        public void hesapFisiYazdir(List<SiparisDetayView> siparisDetay, string kasiyer)
        {
            decimal iskontoToplam = 0;
            decimal araToplam = 0;
            decimal kdvToplam = 0;
            decimal genelToplamTutar = 0;
            decimal kdv0 = 0;
            decimal kdv1 = 0;
            decimal kdv8 = 0;
            decimal kdv18 = 0;
            decimal matrah1 = 0;
            decimal matrah8 = 0;
            decimal matrah18 = 0;
            List<ToplamKdvGrup> toplamKdvGrupList = new List<ToplamKdvGrup>();
            foreach (SiparisDetayView siparisDetayView in siparisDetay)
            {
                EntFiyat entFiyat = new FiyatIslemleri().FiyatHesapla(siparisDetayView.PRICE, decimal.Parse(siparisDetayView.AMOUNT.ToString()), decimal.Parse(siparisDetayView.VAT.ToString()), decimal.Parse(siparisDetayView.DISCOUNT1.ToString()), decimal.Parse(siparisDetayView.DISCOUNT2.ToString()), decimal.Parse(siparisDetayView.DISCOUNT3.ToString()), 15, siparisDetayView.VATINC, 3);
                // The discount is taken net of VAT. For example, a discount of 11.80 at 18% adds
                // 11.80 / 1.18 = 10.00.
                iskontoToplam += entFiyat.TOPLAM_ISKONTO / ((decimal)1 + decimal.Parse(siparisDetayView.VAT.ToString()) / new decimal(100));
                // Adds each line's subtotal without its VAT.
                araToplam += entFiyat.ARATOPLAM - entFiyat.TOPLAM_KDV;
                kdvToplam += entFiyat.TOPLAM_KDV;
                genelToplamTutar += entFiyat.GENELTOPLAM;
                siparisDetayView.SATIR_ARA_TOPLAM = entFiyat.ARATOPLAM;
                siparisDetayView.SATIR_GENEL_TOPLAM = entFiyat.GENELTOPLAM;
                siparisDetayView.SATIR_ISKONTO_TOPLAM = entFiyat.TOPLAM_ISKONTO;
                siparisDetayView.SATIR_KDV_TOPLAM = entFiyat.TOPLAM_KDV;
                siparisDetayView.SATIR_TOPLAM = entFiyat.TOPLAM;
                // VAT is grouped by rate: the first group with a matching rate is increased, and
                // otherwise a new group is added. Each rate therefore has exactly one group.
                List<ToplamKdvGrup> list = toplamKdvGrupList.Where<ToplamKdvGrup>((Func<ToplamKdvGrup, bool>)(a => a.KDV_ORANI == decimal.Parse(siparisDetayView.VAT.ToString()))).ToList<ToplamKdvGrup>();
                if (list.Count > 0)
                    list[0].TOPLAM_KDV += entFiyat.TOPLAM_KDV;
                else
                    toplamKdvGrupList.Add(new ToplamKdvGrup()
                    {
                        KDV_ORANI = decimal.Parse(siparisDetayView.VAT.ToString()),
                        TOPLAM_KDV = entFiyat.TOPLAM_KDV
                    });
            }
            // Only the 0, 1, 8 and 18 rates get their own fields. VAT at any other rate still
            // counts in kdvToplam.
            foreach (ToplamKdvGrup toplamKdvGrup in toplamKdvGrupList)
            {
                if (toplamKdvGrup.KDV_ORANI == 0)
                    kdv0 = toplamKdvGrup.TOPLAM_KDV;
                if (toplamKdvGrup.KDV_ORANI == 1)
                    kdv1 = toplamKdvGrup.TOPLAM_KDV;
                if (toplamKdvGrup.KDV_ORANI == 8)
                    kdv8 = toplamKdvGrup.TOPLAM_KDV;
                if (toplamKdvGrup.KDV_ORANI == 18)
                    kdv18 = toplamKdvGrup.TOPLAM_KDV;
            }
            // The net discount is added back, so araToplam becomes the net amount before discount.
            araToplam += iskontoToplam;
            // An empty selection means the built-in siparisFisi report is used.
            if (this.cmbBilgiFisi.SelectedItem.ToString() == "")
            {
                // In this report AraToplam is the gross total plus the net discount, not
                // araToplam.
                this.fis.Parameters["AraToplam"].Value = (object)(genelToplamTutar + iskontoToplam);
                this.fis.Parameters["IskontoToplami"].Value = (object)iskontoToplam;
                this.fis.Parameters["KdvToplam"].Value = (object)kdvToplam;
                this.fis.Parameters["genelToplam"].Value = (object)genelToplamTutar;
                this.fis.Parameters["kasiyer"].Value = (object)kasiyer;
                this.fis.Parameters["ToplamKdv0"].Value = (object)kdv0;
                this.fis.Parameters["ToplamKdv1"].Value = (object)kdv1;
                this.fis.Parameters["ToplamKdv8"].Value = (object)kdv8;
                this.fis.Parameters["ToplamKdv18"].Value = (object)kdv18;
                this.fis.PrinterName = "Perakende";
                this.fis.DataSource = (object)siparisDetay;
                this.fis.ShowPrintMarginsWarning = false;
                this.fis.CreateDocument();
                this.fis.Print();
                // A new siparisFisi replaces the printed one, so parameters and data from this
                // order do not carry into the next.
                this.fis = new siparisFisi();
            }
            else
            {
                FaturaDesingerModelCollection desingerModelCollection = new FaturaDesingerModelCollection();
                ReportData reportData = new ReportData();
                reportData.FaturaBilgi = this.siparisBaslik;
                foreach (SiparisDetayView siparisDetayView in siparisDetay)
                    reportData.FaturaUruns.Add((object)siparisDetayView);
                // The tax base for each rate is its VAT × 100 / rate, rounded to two places. For
                // example, 18.00 at 18% gives 100.00. Rate 0 is not handled here, which avoids
                // dividing by zero.
                foreach (ToplamKdvGrup toplamKdvGrup in toplamKdvGrupList)
                {
                    if (toplamKdvGrup.KDV_ORANI == 1)
                    {
                        kdv1 = toplamKdvGrup.TOPLAM_KDV;
                        matrah1 = Math.Round(toplamKdvGrup.TOPLAM_KDV * 100M / toplamKdvGrup.KDV_ORANI, 2);
                    }
                    else if (toplamKdvGrup.KDV_ORANI == 8)
                    {
                        kdv8 = toplamKdvGrup.TOPLAM_KDV;
                        matrah8 = Math.Round(toplamKdvGrup.TOPLAM_KDV * 100M / toplamKdvGrup.KDV_ORANI, 2);
                    }
                    else if (toplamKdvGrup.KDV_ORANI == 18)
                    {
                        kdv18 = toplamKdvGrup.TOPLAM_KDV;
                        matrah18 = Math.Round(toplamKdvGrup.TOPLAM_KDV * 100M / toplamKdvGrup.KDV_ORANI, 2);
                    }
                }
                reportData.FaturaAltToplamlar = new FaturaAltToplamlar();
                reportData.FaturaAltToplamlar.AraToplam = new Decimal?(araToplam);
                reportData.FaturaAltToplamlar.GenelToplam = new Decimal?(genelToplamTutar);
                reportData.FaturaAltToplamlar.KdvMatrah1 = new Decimal?(matrah1);
                reportData.FaturaAltToplamlar.KdvMatrah8 = new Decimal?(matrah8);
                reportData.FaturaAltToplamlar.KdvMatrah18 = new Decimal?(matrah18);
                // This VAT total sums only the 1, 8 and 18 rates.
                reportData.FaturaAltToplamlar.KdvToplam = new Decimal?(kdv1 + kdv8 + kdv18);
                reportData.FaturaAltToplamlar.KdvToplam1 = new Decimal?(kdv1);
                reportData.FaturaAltToplamlar.KdvToplam8 = new Decimal?(kdv8);
                reportData.FaturaAltToplamlar.KdvToplam18 = new Decimal?(kdv18);
                // Subtracting the discount again gives the net amount after discount.
                reportData.FaturaAltToplamlar.Toplam = new Decimal?(araToplam - iskontoToplam);
                reportData.FaturaAltToplamlar.ToplamIskonto = new Decimal?(iskontoToplam);
                reportData.FaturaAltToplamlar.GenelToplamYazi = this.yaziyaCevir(genelToplamTutar);
                desingerModelCollection.Add((object)reportData);
                string str = this.cmbBilgiFisi.SelectedItem.ToString();
                DevExpress.XtraReports.UI.XtraReport form = new DevExpress.XtraReports.UI.XtraReport();
                // The layout file is loaded by the name selected in cmbBilgiFisi from the
                // Tasarim/BilgiFisi folder under directory. Its data source is the collection
                // holding the single ReportData, and it lists rows from FaturaUruns.
                form.LoadLayout(this.directory + "/Tasarim/BilgiFisi/" + str);
                form.DataSource = (object)desingerModelCollection;
                form.DataMember = "FaturaUruns";
                form.PrinterName = "Perakende";
                form.ShowPrintMarginsWarning = false;
                new ReportPrintTool((IReport)form).Print();
            }
        }
        /// <summary>
        /// Handles end-of-day requests in the form "YGS|||flag|||salespersonId". A flag of "1"
        /// prints every row of VW_RPR_GUNSONU; any other flag prints only the rows whose
        /// SATIS_ELEMAN_ID equals the id. Messages with another first part are ignored.
        /// </summary>
        void appGunsonuServer_NewMessageReceived(WebSocketSession session, string message)
        {
            try
            {
                string[] msg = message.Split(new string[] { "|||" }, StringSplitOptions.None);
                if (msg[0] == "YGS")
                {
                    if (msg[1] == "1")
                    {
                        A_MODEL adb = new A_MODEL(BaseRepository.conStr);
                        var ss = adb.VW_RPR_GUNSONU.ToList();
                        gunsonuYazdir(ss);
                    }
                    else
                    {
                        int slsmanId = -1;
                        // String.Split never returns null elements, so this check never matches. A
                        // message with too few parts throws an index exception, which the catch
                        // below reports.
                        if (msg[2] == null) { }
                        else
                        {
                            slsmanId = int.Parse(msg[2]);
                        }


                        A_MODEL adb = new A_MODEL(BaseRepository.conStr);
                        // The filter is applied in the query before ToList, so only the matching
                        // rows are loaded.
                        var ss = adb.VW_RPR_GUNSONU.Where(a=>a.SATIS_ELEMAN_ID==slsmanId).ToList();
                        gunsonuYazdir(ss);
                    }
                }

            }
            catch (Exception hata)
            {
                // Any failure, whether a parse, index or database error, is shown with the inner
                // exception text and the stack trace.
                MessageBox.Show(hata.InnerException?.ToString() + "\r\n" + hata.StackTrace);
            }

        }
    }
}
