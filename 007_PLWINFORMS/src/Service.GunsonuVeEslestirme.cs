/*
 * Part of the Service form: it prints an end-of-day summary through a DevExpress report, handles
 * the form's tray and close buttons, and drives a payment device through the GmpSampleSim DLL
 * wrappers. Pairing resets the per-interface dictionaries, checks the link with an echo, pairs,
 * loads tax rates and departments through GetDepartments, then opens and closes a transaction.
 * Sales are not sent one by one: DepartmentSale encodes each item and AddIntoCommandBatch stores
 * it as a hex string in komutListesi. TopluIslemBaslat later has GetBatchCommand pack those
 * entries into TLV blocks, sends them, and writes each result back into its komutListesi entry.
 * Outcomes go out as "odeme|||0", "odeme|||1" or "odeme|||2" messages to oturum when it is set,
 * and the hex helpers at the end convert between strings and byte arrays, one of them reversing
 * byte order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Plugin.Pos.Hugin;
using System.Globalization;
using SuperSocket.SocketBase;
using SuperWebSocket;
using OBREVIK.DorsaRel;
using PL_WINFORMS.Tasarim;
using DevExpress.XtraReports.UI;
using MELVEREX.Model;
using MELVEREX;

namespace PL_WINFORMS
{
    public partial class Service : System.Windows.Forms.Form, IBridge
    {
        #region Yazici Ayarlar

        /// <summary>
        /// Groups the rows by transaction type and salesperson and sums their amounts, then fills
        /// the report's parameters from those groups and opens a print preview. Every row must have
        /// ISLEM_TUTARI set, since .Value on a null amount throws; an empty list gives zero for
        /// every parameter.
        /// </summary>
        public void gunsonuYazdir(List<VW_RPR_GUNSONU> gunsonuListesi)
        {
            XtraGunSonu raporOlustur = new XtraGunSonu();
            // Example: two "Nakit Tahsilat" rows of 100 and 50 for the same salesperson become one
            // group of 150, while the same type under another salesperson stays a separate group.
            List<XtraGunSonu.GunSonuGroup> gunsonuGroup = gunsonuListesi.GroupBy(c => new
            {
                c.ISLEM_TIPI,
                c.SATIS_ELEMAN_ADI
            }).Select(gcs => new XtraGunSonu.GunSonuGroup()
            {
                ISLEM_TIPI = gcs.Key.ISLEM_TIPI,
                SATIS_ELEMAN_ADI = gcs.Key.SATIS_ELEMAN_ADI,
                ISLEM_TUTARI = gcs.Sum(a => a.ISLEM_TUTARI.Value),
            }).ToList();

            // Both binding sources show the same grouped list.
            raporOlustur.bindingSource2.DataSource = gunsonuGroup;
            raporOlustur.bindingSource1.DataSource = gunsonuGroup;
            // Cash collections, card slips and sales (retail plus wholesale invoices) are summed
            // across all salespeople for the Veresiye figure below.
            var nakitTuru = gunsonuGroup.Where(a => a.ISLEM_TIPI == "Nakit Tahsilat").Sum(a => a.ISLEM_TUTARI);
            var iadeNakitTurut = gunsonuGroup.Where(a => a.ISLEM_TIPI == "Kredi Kartı Fişi").Sum(a => a.ISLEM_TUTARI);
            var tumSatis = gunsonuGroup.Where(a => a.ISLEM_TIPI == "Perakende Satış Faturası").Sum(a => a.ISLEM_TUTARI) + gunsonuGroup.Where(a => a.ISLEM_TIPI == "Toptan Satış Faturası").Sum(a => a.ISLEM_TUTARI);

            raporOlustur.Parameters["Nakit"].Value = gunsonuGroup.Where(a => a.ISLEM_TIPI == "Nakit Tahsilat").Sum(a => a.ISLEM_TUTARI);
            raporOlustur.Parameters["Indirim"].Value = gunsonuGroup.Where(a => a.ISLEM_TIPI == "Indirim").Sum(a => a.ISLEM_TUTARI);
            raporOlustur.Parameters["Pos"].Value = gunsonuGroup.Where(a => a.ISLEM_TIPI == "Kredi Kartı Fişi").Sum(a => a.ISLEM_TUTARI);
            raporOlustur.Parameters["Satis"].Value = gunsonuGroup.Where(a => a.ISLEM_TIPI == "Perakende Satış Faturası").Sum(a => a.ISLEM_TUTARI) + gunsonuGroup.Where(a => a.ISLEM_TIPI == "Toptan Satış Faturası").Sum(a => a.ISLEM_TUTARI);
            raporOlustur.Parameters["Odeme"].Value = gunsonuGroup.Where(a => a.ISLEM_TIPI == "Nakit Ödeme").Sum(a => a.ISLEM_TUTARI);
            // Veresiye is sales minus cash and card: with 700 retail plus 300 wholesale, 400 cash
            // and 250 card it comes to 1000 - 650 = 350.
            raporOlustur.Parameters["Veresiye"].Value = tumSatis - ((nakitTuru == null ? 0 : nakitTuru) + (iadeNakitTurut == null ? 0 : iadeNakitTurut));
            raporOlustur.ShowPrintMarginsWarning = false;
            // The document is built before the print tool previews it.
            raporOlustur.CreateDocument();
            ReportPrintTool printTool = new ReportPrintTool(raporOlustur);
            printTool.ShowPreviewDialog();
        }

        private void BtnKapat_Click(object sender, EventArgs e)
        {
            // Exit closes every open form of the application, not just this one.
            Application.Exit();
        }

        private void Label8_Click(object sender, EventArgs e)
        {

        }

        private void BtnVelvetraYaziciTasarla_Click(object sender, EventArgs e)
        {
            RaporTasarla raporTasarla = new RaporTasarla();
            raporTasarla.ShowDialog();
        }

        /// <summary>
        /// Minimizing hides the form from the taskbar and leaves only the tray icon with a 500 ms
        /// balloon tip; a return to Normal hides the icon and shows the form again. A maximized
        /// state matches neither branch and changes nothing.
        /// </summary>
        private void Service_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                ntfIcon.Visible = true;
                ntfIcon.ShowBalloonTip(500);
                this.Hide();
            }

            else if (this.WindowState == FormWindowState.Normal)
            {
                ntfIcon.Visible = false;
                Show();
            }
        }

        /// <summary>
        /// Show alone would leave the form minimized, so the state is set back to Normal as well.
        /// </summary>
        private void NtfIcon_Click(object sender, EventArgs e)
        {
            Show();
            this.WindowState = FormWindowState.Normal;
        }

        #endregion

        #region İngenico Ödeme Alma

        /// <summary>
        /// Returns the sonuc field on every path without an exception, including each early return
        /// after HandleErrorCode; only an exception gives the fixed error text. The steps run in
        /// order: echo, pairing, GetDepartments, then opening and closing a transaction.
        /// </summary>
        public string Pairing()
        {
            try
            {
                // Fresh dictionaries are created here, so the GetDepartments call below finds no
                // entry for CurrentInterface and adds its arrays.
                TransactionUniqueIdList = new System.Collections.Generic.Dictionary<uint, byte[]>();
                TransactionDepartmentList = new System.Collections.Generic.Dictionary<uint, GmpSampleSim.ST_DEPARTMENT[]>();
                TransactionTaxRateList = new System.Collections.Generic.Dictionary<uint, GmpSampleSim.ST_TAX_RATE[]>();
                TransactionExchangeList = new System.Collections.Generic.Dictionary<uint, GmpSampleSim.ST_EXCHANGE[]>();

                pairingResp = new GmpSampleSim.ST_GMP_PAIR_RESP();
                isBackground = 0x00;

                GmpSampleSim.ST_ECHO echo = new GmpSampleSim.ST_ECHO();
                GmpSampleSim.ST_GMP_PAIR PairInit = new GmpSampleSim.ST_GMP_PAIR();
                ulong TransactionHandle = 0;

                // An echo with a timeout value of 10000 checks the link before pairing; any code
                // other than ERR_NONE stops pairing here.
                uint retcode = GmpSampleSim.Json_GMPSmartDLL.FP3_Echo(CurrentInterface, ref echo, 10000);
                if (retcode != (uint)GmpSampleSim.ERROR_TYPE.ERR_NONE)
                {
                    HandleErrorCode(retcode);
                    return sonuc;
                }

                PairInit.szExternalDeviceBrand = "INGENICO";
                PairInit.szExternalDeviceModel = "IWE280";
                PairInit.szExternalDeviceSerialNumber = "12344567";
                PairInit.szEcrSerialNumber = "JHWE20000079";


                PairInit.szProcOrderNumber = "000001";
                // Date goes as ddMMyy and time, built on the next line, as hhmmss, so 9:05:07
                // becomes "090507".
                PairInit.szProcDate = System.DateTime.Now.ToString("ddMMyy", CultureInfo.InvariantCulture);
                PairInit.szProcTime = System.DateTime.Now.Hour.ToString("D2").PadLeft(2, '0') + System.DateTime.Now.Minute.ToString("D2").PadLeft(2, '0') + System.DateTime.Now.Second.ToString("D2").PadLeft(2, '0'); // hhmmss
                retcode = GmpSampleSim.Json_GMPSmartDLL.FP3_StartPairingInit(CurrentInterface, ref PairInit, ref pairingResp, 10000);
                if (retcode != (uint)GmpSampleSim.ERROR_TYPE.ERR_NONE)
                {
                    HandleErrorCode(retcode);
                    return sonuc;
                }

                GmpSampleSim.ParserClass.DisplayEcrStatus(pairingResp, echo);

                // Tax rates and departments are loaded only after pairing succeeds; a failure here
                // ends pairing before any transaction is started.
                retcode = GetDepartments();
                if (retcode != (uint)GmpSampleSim.ERROR_TYPE.ERR_NONE)
                {
                    HandleErrorCode(retcode);
                    return sonuc;
                }

                byte[] uniqueId = { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                // A transaction is opened with the fixed 24-byte unique id, and its handle is
                // recorded with AddTrxHandles whatever retcode comes back.
                retcode = GmpSampleSim.GMPSmartDLL.FP3_Start(CurrentInterface, ref TransactionHandle, isBackground, uniqueId, uniqueId.Length, null, 0, null, 0, 10000);
                AddTrxHandles(CurrentInterface, TransactionHandle, isBackground);
                // On return code 2080 all pending items are voided and "odeme|||0" is sent.
                if (retcode == 2080)
                {
                    OnBnClickedButtonVoidAll();
                    if (oturum != null) oturum.Send("odeme|||0");
                }
                // The handle is read back from the recorded handles; if one exists the transaction
                // is closed, its handle is removed only when closing succeeds, and the unique id
                // for the interface is cleared either way. The close result is not returned.
                TransactionHandle = GetTransactionHandle(CurrentInterface);
                retcode = 0;
                if (TransactionHandle != 0)
                {
                    retcode = GmpSampleSim.GMPSmartDLL.FP3_Close(CurrentInterface, TransactionHandle, 10000);
                    if (retcode == (uint)GmpSampleSim.ERROR_TYPE.ERR_NONE)
                    {
                        DeleteTrxHandles(CurrentInterface, TransactionHandle);
                    }
                    ClearTransactionUniqueId(CurrentInterface);
                }
                return sonuc;

            }
            catch (Exception ex)
            {
                HataYakala.exYaz(ex);
                return "Eşleşme Hatası";

            }
        }

        //İngenico ödeme cihazından eşleşme ile ilgili birimleri almak için : 
        private uint GetDepartments()
        {
            try
            {
                // Reads the device's tax-rate table into eight slots and its department table into
                // twelve, returning the first code other than ERR_NONE, or ERR_NONE once both
                // tables are filled.
                uint retcode = (uint)GmpSampleSim.ERROR_TYPE.ERR_NONE;
                byte iFirstTaxIndex = 0;
                byte iFirstDeptIndex = 0;
                this.numberOfTotalRecordsReceived = 0;
                stTaxRates = new GmpSampleSim.ST_TAX_RATE[8];
                stDepartments = new GmpSampleSim.ST_DEPARTMENT[12];

                // Department slots get new instances before the device fills them; tax-rate slots
                // are passed as allocated.
                for (int i = 0; i < stDepartments.Length; i++)
                {
                    stDepartments[i] = new GmpSampleSim.ST_DEPARTMENT();
                }

                do
                {
                    // Each call asks for the slots still free from iFirstTaxIndex onward and
                    // advances the index by the count received, so with 5 then 3 records the index
                    // goes 0, 5, 8 and the loop stops; it ends only when the index reaches exactly
                    // eight.
                    retcode = GmpSampleSim.Json_GMPSmartDLL.FP3_GetTaxRates_Ex(CurrentInterface, iFirstTaxIndex, ref numberOfTotalTaxRates, ref numberOfTotalRecordsReceived, ref stTaxRates, 8 - iFirstTaxIndex);
                    if (retcode != (uint)GmpSampleSim.ERROR_TYPE.ERR_NONE) return retcode;
                    iFirstTaxIndex = (byte)(iFirstTaxIndex + numberOfTotalRecordsReceived);
                } while ((8 - iFirstTaxIndex) != 0);

                do
                {
                    // Same paging for departments with twelve slots, reusing
                    // numberOfTotalRecordsReceived as the per-call count.
                    retcode = GmpSampleSim.Json_GMPSmartDLL.FP3_GetDepartments_Ex(CurrentInterface, iFirstDeptIndex, ref numberOfTotalDepartments, ref numberOfTotalRecordsReceived, ref stDepartments, 12 - iFirstDeptIndex);
                    if (retcode != (uint)GmpSampleSim.ERROR_TYPE.ERR_NONE) return retcode;
                    iFirstDeptIndex = (byte)(iFirstDeptIndex + numberOfTotalRecordsReceived);
                } while ((12 - iFirstDeptIndex) != 0);

                // Arrays are stored for the interface only if none are stored yet; an existing
                // entry is kept.
                if (!TransactionTaxRateList.ContainsKey(CurrentInterface))
                    TransactionTaxRateList.Add(CurrentInterface, stTaxRates);
                if (!TransactionDepartmentList.ContainsKey(CurrentInterface))
                    TransactionDepartmentList.Add(CurrentInterface, stDepartments);
                return retcode;
            }
            catch (Exception ex)
            {
                HataYakala.exYaz(ex);
                // A thrown exception is logged and 61451 is returned in place of a device code.
                return 61451;
            }
        }

        /// <summary>
        /// Queues one item sale: urunAyarla builds the item, prepare_ItemSale encodes it into the
        /// 1024-byte buffer and returns the length used, and the result joins the batch under tag
        /// 0xFF8A89. Nothing reaches the device until TopluIslemBaslat runs; an exception is logged
        /// and the item is not queued.
        /// </summary>
        public void DepartmentSale(int deptIndex, decimal fiyat, decimal miktar, string stokAdi, string barkod, string birimAdi)
        {
            try
            {
                byte[] TagData = new byte[1024];
                int TagDataB = 0;
                Ingenico.ST_ITEM stItem = new Ingenico.ST_ITEM();

                stItem = new Ingenico().urunAyarla(deptIndex, fiyat, miktar, stokAdi, barkod, birimAdi);

                TagDataB = GmpSampleSim.Json_GMPSmartDLL.prepare_ItemSale(TagData, TagData.Length, ref stItem);
                AddIntoCommandBatch("prepare_ItemSale", 0xFF8A89, TagData, TagDataB);

            }
            catch (Exception ex)
            {
                HataYakala.exYaz(ex);
            }
        }

        // Ingenico ödeme cihazına iþlem eklemek için çaðrýlýyor. Ýþlemler tek seferde gönderilir.
        private void AddIntoCommandBatch(string commandName, int commandType, byte[] buffer, int bufferLen)
        {
            // Each entry is a 6-byte header plus payload: four bytes of command type and two of
            // payload length, each stored with its bytes reversed, then the payload in its own
            // order.
            byte[] bufferByteArray = new byte[bufferLen + 6];
            byte[] commandTypeTMP = new byte[4];
            int commandTypeTMPLen = 0;
            // 0xFF8A89 formats as "FF8A89", which StringToByteArray turns into 89 8A FF; the
            // fourth header byte stays zero.
            StringToByteArray(commandType.ToString("X2"), commandTypeTMP, ref commandTypeTMPLen);
            Buffer.BlockCopy(commandTypeTMP, 0, bufferByteArray, 0, 4);

            byte[] bufferLenTMP = new byte[2];
            int bufferLenTMPLen = 0;
            string bufferLenString = bufferLen.ToString("X2");
            // An odd digit count gets a leading zero so no digit is lost: a length of 300 is
            // "12C", padded to "012C" and stored as 2C 01.
            if (bufferLenString.Length % 2 == 1)
                bufferLenString = "0" + bufferLenString;
            StringToByteArray(bufferLenString, bufferLenTMP, ref bufferLenTMPLen);
            Buffer.BlockCopy(bufferLenTMP, 0, bufferByteArray, 4, 2);

            Buffer.BlockCopy(buffer, 0, bufferByteArray, 6, bufferLen);

            komut komut = new komut();
            komut.commandName = commandName;
            // The whole entry is kept as an uppercase hex string; sonucKodu stays empty until
            // TopluIslemBaslat writes the device's message for it.
            komut.value = ByteArrayToString(bufferByteArray, bufferLen + 6);
            komut.sonucKodu = "";
            komutListesi.Add(komut);
        }

        // Ingenico ödeme cihazýna iþlem eklettikten sonra çaðýrýlýyor
        private void TopluIslemBaslat()
        {
            // Sends the queued komutListesi entries as one batch and records the per-command
            // results; with an empty queue it returns at once.
            uint retcode = 0x00;
            byte[] sendBuffer = new byte[0x4000];
            ushort sendBufferLen = 0;
            GmpSampleSim.ST_MULTIPLE_RETURN_CODE[] multipleRetCode = new GmpSampleSim.ST_MULTIPLE_RETURN_CODE[1024];
            GmpSampleSim.ST_TICKET stticket = new GmpSampleSim.ST_TICKET();

            uint commandType = new uint();
            byte[] tmpBuffer = new byte[0x4000];
            ushort tmpBufferLen = 0;
            ushort retBufferLen = 0x200;
            // GetBatchCommand packs the queue into TLV blocks in sendBuffer and returns their
            // total length.
            sendBufferLen = (ushort)GetBatchCommand(sendBuffer);
            if (sendBufferLen == 0) return;

            ushort index = 0;
            ulong TransactionHandle = 0;
            // Each TLV is read back as tag, length and payload, the index moving past each part;
            // the loop stops at the end of the buffer or at the first code other than ERR_NONE.
            while (index < sendBufferLen && retcode == (uint)GmpSampleSim.ERROR_TYPE.ERR_NONE)
            {
                index += GmpSampleSim.GMPSmartDLL.gmpReadTLVtag(ref commandType, sendBuffer, index);
                index += GmpSampleSim.GMPSmartDLL.gmpReadTLVlen_HL(ref tmpBufferLen, sendBuffer, index);
                Buffer.BlockCopy(sendBuffer, index, tmpBuffer, 0, tmpBufferLen);
                index += tmpBufferLen;
                switch (commandType)
                {
                    // Item-sale blocks go to FP3_MultipleCommand on the interface's current
                    // transaction handle, which is then stored in ACTIVE_TRX_HANDLE; tags other
                    // than the four listed leave retcode unchanged.
                    case 0xFF8A89:   // ItemSale
                    case 0xFF8B89:
                        TransactionHandle = GetTransactionHandle(CurrentInterface);
                        retcode = GmpSampleSim.Json_GMPSmartDLL.FP3_MultipleCommand(CurrentInterface, ref TransactionHandle, ref multipleRetCode, ref retBufferLen, tmpBuffer, tmpBufferLen, ref stticket, 100000);
                        ACTIVE_TRX_HANDLE = TransactionHandle;
                        break;
                    case 0xFF8A80:
                    case 0xFF8B80:
                        // These tags set 0xFFFF, which ends the loop and skips the result pass
                        // below.
                        retcode = 0xFFFF;
                        break;
                }
            }

            if (retcode == (uint)GmpSampleSim.ERROR_TYPE.ERR_NONE)
            {
                // One result slot is read per queued command; a slot whose sub-command index or
                // sub-command is zero keeps its empty sonucKodu.
                retBufferLen = (ushort)komutListesi.Count();
                int commandCount = 0;

                while (commandCount < retBufferLen)
                {
                    byte[] returnMessage = new byte[256];
                    if (multipleRetCode[commandCount] != null)
                    {
                        if (multipleRetCode[commandCount].indexOfSubCommand == 0 || multipleRetCode[commandCount].subCommand == 0)
                        {
                            commandCount++;
                            continue;
                        }
                        GmpSampleSim.GMPSmartDLL.GetErrorMessage(multipleRetCode[commandCount].retcode, returnMessage);
                        HandleErrorCode(multipleRetCode[commandCount].retcode);
                        // Code 2067 reports "odeme|||2", blocks further payment and voids all
                        // items; any other non-zero code reports "odeme|||0" and blocks further
                        // payment.
                        if (multipleRetCode[commandCount].retcode == 2067)
                        {
                            if (oturum != null) oturum.Send("odeme|||2");
                            odemeAlinacak = false;
                            OnBnClickedButtonVoidAll();
                        }
                        else if (multipleRetCode[commandCount].retcode != 0)
                        {
                            if (oturum != null) oturum.Send("odeme|||0");
                            odemeAlinacak = false;
                        }
                    }
                    komutListesi[commandCount].sonucKodu = GmpSampleSim.GMP_Tools.SetEncoding(returnMessage);
                    commandCount++;
                }
                // The receipt returned by the device is shown after every result is recorded.
                DisplayTransaction(stticket, false);
            }
            // The batch-level retcode goes to HandleErrorCode whether or not the results were
            // read.
            HandleErrorCode(retcode);
        }

        // Ingenico ödeme cihazýna gönderilen Ýþlemler Ýçin (TopluIslemBaslat()) içerisinde çaðýrýyoruz.
        private int GetBatchCommand(byte[] sendBuffer)
        {
            // Joins consecutive queue entries with the same command type into one TLV block:
            // payloads are appended to bufferTmp, and the block is written to sendBuffer when the
            // type changes and once more at the end. Returns the number of bytes written.
            int batchCount = komutListesi.Count();
            uint command = 0;
            int count = 0;
            byte[] bufferTmp = new byte[0x4000];
            ushort bufferTmpLen = 0;

            for (int i = 0; i < batchCount; i++)
            {
                byte[] buffer = new byte[1024];
                int bufferLen = 0;
                ushort paramLen = 0;

                string value = komutListesi[i].value;
                // Decoding with reversal puts the header at the end, so 89 8A FF 00 2C 01 reversed
                // ends in 01 2C 00 FF 8A 89: the last four bytes give 0x00FF8A89 and the two
                // before them 0x012C = 300.
                StringToByteArray(value, buffer, ref bufferLen);

                // Empty entries are skipped.
                if (bufferLen == 0)
                    continue;
                string tmp = "";
                for (int j = (bufferLen - 4); j < bufferLen; j++)
                {
                    tmp = tmp + buffer[j].ToString("X2");
                }
                uint subCommand = uint.Parse(tmp, System.Globalization.NumberStyles.HexNumber);

                tmp = "";
                for (int j = (bufferLen - 6); j < bufferLen - 4; j++)
                {
                    tmp = tmp + buffer[j].ToString("X2");
                }
                paramLen = ushort.Parse(tmp, System.Globalization.NumberStyles.HexNumber);

                // The first entry sets the current type.
                if (command == 0)
                    command = subCommand;

                if (command != subCommand)
                {
                    // A type change flushes the block collected so far; count grows by what
                    // gmpSetTLV_HL returns, so the next block follows it.
                    count = count + GmpSampleSim.GMPSmartDLL.gmpSetTLV_HL(sendBuffer, count, command, bufferTmp, bufferTmpLen);
                    bufferTmpLen = 0;
                    command = subCommand;
                }

                // The string is decoded again in stored order so the payload sits at offset 6 and
                // is copied paramLen bytes long.
                StringToByteArray_Rev(value, buffer, ref bufferLen);
                Buffer.BlockCopy(buffer, 6, bufferTmp, bufferTmpLen, paramLen);
                bufferTmpLen = (ushort)(bufferTmpLen + paramLen);
            }

            if (bufferTmpLen != 0)
            {
                count = count + GmpSampleSim.GMPSmartDLL.gmpSetTLV_HL(sendBuffer, count, command, bufferTmp, bufferTmpLen);
                bufferTmpLen = 0;
            }
            return count;
        }

        // Ingenico ödeme cihazıyla nakit ödeme alırken kullanıyoruz.
        public void nakitOdeme(decimal Tutar, bool cariAktarim)
        {
            try
            {
                // Payment runs only while odemeAlinacak is set; otherwise "odeme|||2" is sent at
                // once.
                if (odemeAlinacak == true)
                {
                    Ingenico.ST_PAYMENT_REQUEST[] PymntRequest = new Ingenico.ST_PAYMENT_REQUEST[1];
                    PymntRequest = new Ingenico().nakitOdemeAyarla(Tutar, cariAktarim);
                    // A result is reported only when genelToplam equals odenenTutar: ERR_NONE or a
                    // zero amount sends "odeme|||1", anything else "odeme|||0", and both reset
                    // odenenTutar. While they differ nothing is sent and odenenTutar is left as
                    // is.
                    uint retcode = GetPayment(PymntRequest, 0x01);
                    if (genelToplam == odenenTutar)
                    {
                        if (retcode == (uint)GmpSampleSim.ERROR_TYPE.ERR_NONE || Tutar == 0.0M)
                        {
                            if (oturum != null) oturum.Send("odeme|||1");
                            odenenTutar = 0;
                        }
                        else
                        {
                            if (oturum != null) oturum.Send("odeme|||0");
                            odenenTutar = 0;
                        }
                    }
                }
                else
                {
                    if (oturum != null) oturum.Send("odeme|||2");
                }
            }
            catch (Exception ex)
            {
                // Any exception reports failure and resets odenenTutar before logging.
                if (oturum != null) oturum.Send("odeme|||0");
                odenenTutar = 0;
                HataYakala.exYaz(ex);
            }
        }
        #endregion

        public static System.DateTime ApplicationTime
        {
            get;
            set;
        }

        /// <summary>
        /// Static, so every Service instance reads and writes the same active handle.
        /// </summary>
        public static ulong ACTIVE_TRX_HANDLE
        {
            get { return ActiveTransactionHandle; }
            set { ActiveTransactionHandle = value; }
        }

        #region StingToByteArray | ByteArrayToString
        /// <summary>
        /// Writes the first bufferLen bytes as two uppercase hex digits each, in array order: 89 8A
        /// gives "898A".
        /// </summary>
        private string ByteArrayToString(byte[] buffer, int bufferLen)
        {
            string dataTmp = "";

            for (int i = 0; i < bufferLen; i++)
            {
                dataTmp = dataTmp + buffer[i].ToString("X2");
            }
            return dataTmp;
        }

        /// <summary>
        /// Parses pairs of hex digits and stores them in reverse order: "FF8A89" gives 89 8A FF
        /// with length 3. An odd final digit is ignored, a non-hex pair throws, and Out_byteArr
        /// must hold len/2 bytes or Array.Copy throws.
        /// </summary>
        public void StringToByteArray(string s, byte[] Out_byteArr, ref int Out_byteArrLen)
        {
            int len = s.Length;
            byte[] byteArr = new byte[len / 2];
            for (int i = 0; i < byteArr.Length; ++i)
            {
                string subs = s.Substring(i * 2, 2);
                byteArr[byteArr.Length - 1 - i] = Convert.ToByte(subs, 16);
            }
            Out_byteArrLen = byteArr.Length;
            Array.Copy(byteArr, 0, Out_byteArr, 0, byteArr.Length);
        }

        /// <summary>
        /// Same parsing as StringToByteArray but keeps the bytes in string order, so "FF8A89" gives
        /// FF 8A 89.
        /// </summary>
        public void StringToByteArray_Rev(string s, byte[] Out_byteArr, ref int Out_byteArrLen)
        {
            int len = s.Length;
            byte[] byteArr = new byte[len / 2];
            for (int i = 0; i < byteArr.Length; ++i)
            {
                string subs = s.Substring(i * 2, 2);
                byteArr[i] = Convert.ToByte(subs, 16);
            }
            Out_byteArrLen = byteArr.Length;
            Array.Copy(byteArr, 0, Out_byteArr, 0, byteArr.Length);
        }
        #endregion
    }
}
