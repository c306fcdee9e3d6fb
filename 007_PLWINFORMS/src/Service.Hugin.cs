/*
 * A partial of the Service form that drives the fiscal printer from the "Başlat" button, keeps a
 * timestamped log list and a tree of interface handles. The YAZARKASA setting selects the device
 * path. With "1", a TCP or serial IConnection is opened or reused, then MatchExDevice is called.
 * With "3", the first GMP3 interface handle is taken, added to m_treeHandleList, then paired and
 * queried. Log and ArayuzEkle can be called from any thread because both hop to the UI thread
 * before touching their controls.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Hugin.POS.CompactPrinter.FP300;
using OBREVIK.DorsaRel;
using Plugin.Pos.Hugin;

namespace PL_WINFORMS
{
    // Hugin FP300 örnek kodu için IBridge ve yazar kasaya bağlanan "Başlat" düğmesi.
    public partial class Service : Form, IBridge
    {
        public ICompactPrinter Printer
        {
            get { return printer; }
            set { printer = value; }
        }

        public void Log(string log)
        {
            // Log uses BeginInvoke, so a worker thread that logs does not wait for the UI thread;
            // the entry appears once the UI thread runs the queued call.
            if (lstLog.InvokeRequired)
            {
                lstLog.BeginInvoke(new LogDelegate(Log), log);
                return;
            }
            lstLog.Items.Add(DateTime.Now.ToString("HH:mm:ss") + " " + log);
            // Setting TopIndex to the last index keeps the newest entry in view as the list grows.
            lstLog.TopIndex = lstLog.Items.Count - 1;
        }

        private void SetFiscalId(string fiscalNo)
        {
            fiscalId = fiscalNo;
            // fiscalId is stored even when no printer is attached; only the attached printer's
            // FiscalRegisterNo is updated.
            if (printer != null)
                printer.FiscalRegisterNo = fiscalNo;
        }

        // Hugin (YAZARKASA=1): ConnectionType'ın seçtiği hattı aç ve yazıcıyla eşleş;
        // Ingenico (YAZARKASA=3): GMP3 arayüzünü al ve onunla eşleş.
        private void btnBaslat_Click(object sender, EventArgs e)
        {
            string yazarKasaSecimi = ConfigurationManager.AppSettings["YAZARKASA"];
            try
            {
                if (yazarKasaSecimi == "1")
                {
                    // An open connection is reused; a new one is built only when there is none or
                    // it has closed. A ConnectionType of 1 gives TCP, and any other value gives
                    // serial.
                    if (conn == null || !conn.IsOpen)
                    {
                        conn = ConnectionType == 1 ? (IConnection)new TCPConnection(IP_ADDR, TCP_PORT) : new SerialConnection(SERIAL_PORT, BAUD_RATE);
                        conn.Open();
                    }
                    MatchExDevice();
                    // isMatchedBefore is read after MatchExDevice returns, so the message reflects
                    // that call's outcome.
                    Log(isMatchedBefore ? "EŞLEME YAPILDI" : "EŞLEME YAPILAMADI");
                }
                else if (yazarKasaSecimi == "3")
                {
                    uint[] arayuzler = new uint[20];
                    // adet is the number of handles the DLL reports; the buffer holds 20, and zero
                    // means no device was found.
                    uint adet = GmpSampleSim.GMPSmartDLL.FP3_GetInterfaceHandleList(arayuzler, (uint)arayuzler.Length);
                    if (adet == 0)
                    {
                        Log("YAZARKASA BULUNAMADI");
                        return;
                    }
                    // Only the first reported handle is used, even when several are found.
                    CurrentInterface = arayuzler[0];
                    // The interface is put in the tree before pairing, because
                    // GetTransactionHandle later finds its transactions by searching the tree
                    // nodes' Tag values.
                    ArayuzEkle(CurrentInterface);
                    Pairing();
                    GetInterfaceInfo(CurrentInterface);
                    Log("ESLESME: " + CurrentInterface.ToString("X8"));
                }
            }
            catch (Exception ex)
            {
                // Any failure in the connection or DLL calls is recorded by HataYakala.exYaz and
                // also shown in the log list.
                HataYakala.exYaz(ex);
                Log("BAĞLANTI KURULAMADI: " + ex.Message);
            }
        }

        private void ArayuzEkle(uint arayuz)
        {
            if (m_treeHandleList.InvokeRequired)
            {
                // Invoke is synchronous here, unlike Log, so the node exists by the time the
                // caller continues.
                m_treeHandleList.Invoke(new Action<uint>(ArayuzEkle), arayuz);
                return;
            }
            // Top-level node Tags hold uint handles; a handle already present is not added twice.
            // Its text is the 8-digit hex form, so 0x1A becomes "0000001A".
            foreach (TreeNode n in m_treeHandleList.Nodes)
                if ((uint)n.Tag == arayuz)
                    return;
            TreeNode node = m_treeHandleList.Nodes.Add(arayuz.ToString("X8"));
            node.Tag = arayuz;
        }
    }
}
