/*
 * Keeps a tree of interface handles, each with child nodes for its transaction handles, and tracks
 * which interface and transaction are active. Add and delete calls may arrive off the UI thread;
 * when they do, they re-invoke themselves on the tree's thread before touching nodes. Selecting a
 * node sets CurrentInterface and ACTIVE_TRX_HANDLE, then shows that interface's connection
 * settings in txtIngenico. ParseResponse reads the parameters of a successful response in a fixed
 * order and logs each one under a padded label.
 */
using Plugin.Pos.Hugin;
using System;
using System.Windows.Forms;

namespace PL_WINFORMS
{
    public partial class Service : Form, IBridge
    {
        public void AddTrxHandles(uint hInt, ulong hTrx, byte IsBackGround)
        {
            // Runs before the thread check, so the active handle is updated on the calling thread
            // and then set again by the marshalled call.
            ACTIVE_TRX_HANDLE = hTrx;
            // Updates for this control must run on its own thread, so a caller on another thread
            // hands the same arguments back through Invoke and waits.
            if (m_treeHandleList.InvokeRequired)
            {
                AddTrxHandlesDelegate m = new AddTrxHandlesDelegate(AddTrxHandles);
                this.m_treeHandleList.Invoke(m, new object[] { hInt, hTrx, IsBackGround });
            }
            else
                foreach (TreeNode n in m_treeHandleList.Nodes)
                    if ((uint)n.Tag == hInt)
                    {
                        // Zero means foreground and any other value means background. The label is
                        // the handle in hex plus FG or BG: hTrx 0x1A3 gives "1A3 FG". X2 only sets
                        // a two-digit minimum.
                        if (IsBackGround == 0x00)
                        {
                            TreeNode t = n.Nodes.Add(String.Format("{0} {1}", hTrx.ToString("X2"), "FG"));
                            // The child Tag is stored as a ulong, because DeleteTrxHandles and
                            // selection unbox it with a ulong cast. Top-level Tags must likewise
                            // be uint for the casts above.
                            t.Tag = hTrx;
                        }
                        else
                        {
                            TreeNode t = n.Nodes.Add(String.Format("{0} {1}", hTrx.ToString("X2"), "BG"));
                            t.Tag = hTrx;
                        }
                        // Only the first node whose Tag matches hInt gets the child. If no
                        // top-level node matches, the call adds nothing.
                        break;
                    }
        }   
        public void DeleteTrxHandles(uint hInt, ulong hTrx)
        {
            if (m_treeHandleList.InvokeRequired)
            {
                DeleteTrxHandlesDelegate m = new DeleteTrxHandlesDelegate(DeleteTrxHandles);
                this.m_treeHandleList.Invoke(m, new object[] { hInt, hTrx });
            }
            else
                foreach (TreeNode n in m_treeHandleList.Nodes)
                    if ((uint)n.Tag == hInt)
                    {
                        // The node is removed inside this foreach, so the loop must break right
                        // after. Going on iterating a collection that has changed would throw.
                        foreach (TreeNode t in n.Nodes)
                            if ((ulong)t.Tag == hTrx)
                            {
                                n.Nodes.Remove(t);
                                // The active handle is cleared only when the removed transaction
                                // is the active one on the current interface. Deleting from
                                // another interface leaves it unchanged.
                                if (CurrentInterface == hInt)
                                {
                                    if (ACTIVE_TRX_HANDLE == hTrx)
                                        ACTIVE_TRX_HANDLE = 0;
                                }
                                break;
                            }
                        break;
                    }
        }
        private void m_treeHandleList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode n = e.Node;
            // A node with no parent is an interface node. Selecting it makes its first transaction
            // active, or 0 when it has none.
            if (n.Parent == null)
            {
                CurrentInterface = (uint)n.Tag;
                if (n.Nodes == null || n.Nodes.Count == 0)
                    ACTIVE_TRX_HANDLE = 0;
                else
                    ACTIVE_TRX_HANDLE = (ulong)n.Nodes[0].Tag;
                GetInterfaceInfo(CurrentInterface);
            }
            else
            {
                // A transaction node takes its interface from the parent's Tag and becomes the
                // active transaction itself.
                CurrentInterface = (uint)n.Parent.Tag;
                ACTIVE_TRX_HANDLE = (ulong)n.Tag;
                GetInterfaceInfo(CurrentInterface);
            }
        }
        private void GetInterfaceInfo(uint InterfaceHandle)
        {
            GmpSampleSim.ST_INTERFACE_XML_DATA InterfaceData = new GmpSampleSim.ST_INTERFACE_XML_DATA();
            uint res = GmpSampleSim.Json_GMPSmartDLL.FP3_GetInterfaceXmlDataByHandle(CurrentInterface, ref InterfaceData);
            byte[] InterfaceId = new byte[64];
            string s = "Handle : " + CurrentInterface.ToString("X8") + Environment.NewLine;
            // The ID is read into a fixed 64-byte buffer, and its length is passed so the call
            // knows how much room it has.
            GmpSampleSim.GMPSmartDLL.FP3_GetInterfaceID(CurrentInterface, InterfaceId, (uint)InterfaceId.Length);

            s += "ID : " + GmpSampleSim.GMP_Tools.GetStringFromBytes(InterfaceId) + Environment.NewLine;

            // Zero selects serial port fields, and any other value selects IP address, port and
            // retry count. The three timeout lines below are shown for both kinds.
            if (InterfaceData.IsTcpConnection == 0)
            {
                s += "ConnectionState Type : Port" + Environment.NewLine;
                s += "Port Name :" + InterfaceData.PortName + Environment.NewLine;
                s += "Baudrate : " + InterfaceData.BaudRate.ToString() + Environment.NewLine;
                s += "ByteSize : " + InterfaceData.ByteSize.ToString() + Environment.NewLine;
                s += "fParity : " + InterfaceData.fParity.ToString() + Environment.NewLine;
                s += "Parity : " + InterfaceData.Parity.ToString() + Environment.NewLine;
                s += "StopBit : " + InterfaceData.StopBit.ToString() + Environment.NewLine;
                s += "RetryCounter : " + InterfaceData.RetryCounter.ToString() + Environment.NewLine;
            }
            else
            {
                s += "ConnectionState Type : IP" + Environment.NewLine;
                s += "IP :" + InterfaceData.IP + ":" + InterfaceData.Port.ToString() + Environment.NewLine;
                s += "IpRetryCount : " + InterfaceData.IpRetryCount.ToString() + Environment.NewLine;
            }
            s += "AckTimeOut : " + InterfaceData.AckTimeOut.ToString() + Environment.NewLine;
            s += "CommTimeOut : " + InterfaceData.CommTimeOut.ToString() + Environment.NewLine;
            s += "InterCharacterTimeOut : " + InterfaceData.InterCharacterTimeOut.ToString() + Environment.NewLine;

            txtIngenico.Text = s;

        }
        private void ParseResponse(CPResponse response)
        {
            try
            {
                // Parameters are read only from a response whose ErrorCode is 0; any other code
                // logs nothing.
                if (response.ErrorCode == 0)
                {
                    // Each GetNextParam call moves to the next position, so the order of reads
                    // fixes which label goes with which value. An empty value is not logged but
                    // still uses up its position.
                    string cmdCode = response.GetNextParam();
                    if (!string.IsNullOrEmpty(cmdCode))
                    {
                        // The label is padded to 12 characters so the colons line up, e.g. "SAAT"
                        // becomes "SAAT" plus eight spaces before ":".
                        Log(string.Format("TARİH".PadRight(12, ' ') + ":{0}", cmdCode));
                    }

                    cmdCode = response.GetNextParam();
                    if (!string.IsNullOrEmpty(cmdCode))
                    {
                        Log(string.Format("SAAT".PadRight(12, ' ') + ":{0}", cmdCode));
                    }
                    cmdCode = response.GetNextParam();
                    if (!string.IsNullOrEmpty(cmdCode))
                    {
                        Log(string.Format("NOTE".PadRight(12, ' ') + ":{0}", cmdCode));
                    }
                    cmdCode = response.GetNextParam();
                    if (!string.IsNullOrEmpty(cmdCode))
                    {
                        Log(string.Format("MİKTAR".PadRight(12, ' ') + ":{0}", cmdCode));
                    }
                    cmdCode = response.GetNextParam();
                    if (!string.IsNullOrEmpty(cmdCode))
                    {
                        Log("FİŞ NO".PadRight(12, ' ') + ":" + cmdCode);
                    }
                    cmdCode = response.GetNextParam();
                    // The sixth parameter is read and discarded, so the seventh is the one mapped
                    // to an authority level.
                    cmdCode = response.GetNextParam();
                    if (!string.IsNullOrEmpty(cmdCode))
                    {
                        string yetki = "";
                        try
                        {
                            // Codes 0 to 3 map to named levels, and other numbers log an empty
                            // level. A value that is not a number makes int.Parse throw, which the
                            // empty catch swallows, so no YETKİ line is written.
                            switch (int.Parse(cmdCode))
                            {
                                case 0: yetki = "SATIŞ YAP"; break;
                                case 1: yetki = "PROGRAM"; break;
                                case 2: yetki = "SATIŞ YAP & Z"; break;
                                case 3: yetki = "HEPSİ"; break;
                                default:
                                    yetki = "";
                                    break;
                            }
                            Log("YETKİ".PadRight(12,' ') + ":" + yetki);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any other exception from reading the response ends parsing and logs a single
                // failure line.
                Log("İŞLEM BAŞARISIZ");
            }
        }
    }
}
