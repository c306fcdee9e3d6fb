/*
 * Runs Ingenico GMP3 sales against the interface handle held in CurrentInterface. StartTicket
 * opens a ticket with a 24-byte unique id and registers its transaction handle. If a leftover
 * ticket is still open, it first voids that ticket and retries once. Later calls find the open
 * transaction through GetTransactionHandle, which reads the newest child node under the interface
 * in m_treeHandleList. GetPayment sends payments and closes the ticket once it is fully paid, then
 * drops the handle and the unique id. krediOdeme wraps one bank-card payment and reports its
 * result over oturum. HandleErrorCode logs any non-success code with the DLL's text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OBREVIK.DorsaRel;
using Plugin.Pos.Hugin;
using GmpSampleSim;

namespace PL_WINFORMS
{
    // Örnek kodun çağırdığı Ingenico GMP3 tarafı: arayüz ve işlem tutamaçları, fiş başlatma,
    // ödemeler (tamamı ödenen fiş kapanır), iptal, hata gösterimi.
    public partial class Service : Form, IBridge
    {
        /// <summary>
        /// Set by btnBaslat_Click; every GMP call in this file targets this handle.
        /// </summary>
        private uint CurrentInterface;
        private static ulong ActiveTransactionHandle;
        private byte isBackground;
        private int numberOfTotalDepartments;
        private int numberOfTotalRecordsReceived;
        private int numberOfTotalTaxRates;
        private ST_GMP_PAIR_RESP pairingResp;
        private string sonuc = "";
        private ST_TAX_RATE[] stTaxRates;
        private ST_DEPARTMENT[] stDepartments;
        /// <summary>
        /// Holds one unique id per interface handle. StartTicket writes it, and it is removed only
        /// after a successful close in GetPayment.
        /// </summary>
        private Dictionary<uint, byte[]> TransactionUniqueIdList = new Dictionary<uint, byte[]>();
        private Dictionary<uint, ST_DEPARTMENT[]> TransactionDepartmentList = new Dictionary<uint, ST_DEPARTMENT[]>();
        private Dictionary<uint, ST_TAX_RATE[]> TransactionTaxRateList = new Dictionary<uint, ST_TAX_RATE[]>();
        private Dictionary<uint, ST_EXCHANGE[]> TransactionExchangeList = new Dictionary<uint, ST_EXCHANGE[]>();
        private List<komut> komutListesi = new List<komut>();

        private uint StartTicket(TTicketType ticketType)
        {
            ulong transactionHandle = 0;
            // A Guid gives 16 bytes; resizing to 24 leaves bytes 16 through 23 as zero, and all 24
            // bytes are passed to FP3_Start.
            byte[] uniqueId = Guid.NewGuid().ToByteArray();
            Array.Resize(ref uniqueId, 24);
            uint retcode = GMPSmartDLL.FP3_Start(CurrentInterface, ref transactionHandle, isBackground, uniqueId, uniqueId.Length, null, 0, null, 0, 10000);
            if (retcode == (uint)ERROR_TYPE.ERR_TICKET_ALREADY_OPEN)
            {
                // yarıda kalan bir satışın açık bıraktığı fiş, yenisi başlamadan iptal edilir
                AddTrxHandles(CurrentInterface, transactionHandle, isBackground);
                // OnBnClickedButtonVoidAll takes its handle from GetTransactionHandle, not from an
                // argument, so the leftover handle is registered just before the void.
                OnBnClickedButtonVoidAll();
                // Only one retry is made; if it fails too, that second code is returned.
                retcode = GMPSmartDLL.FP3_Start(CurrentInterface, ref transactionHandle, isBackground, uniqueId, uniqueId.Length, null, 0, null, 0, 10000);
            }
            // On failure, no handle is recorded and no header is printed; the caller receives the
            // DLL code unchanged.
            if (retcode != (uint)ERROR_TYPE.ERR_NONE)
                return retcode;
            AddTrxHandles(CurrentInterface, transactionHandle, isBackground);
            TransactionUniqueIdList[CurrentInterface] = uniqueId;
            // The header call's code becomes StartTicket's result, so a ticket can be open even
            // when this value reports an error.
            return GMPSmartDLL.FP3_TicketHeader(CurrentInterface, transactionHandle, ticketType, 10000);
        }

        private ulong GetTransactionHandle(uint hInt)
        {
            if (m_treeHandleList.InvokeRequired)
                return (ulong)m_treeHandleList.Invoke(new Func<uint, ulong>(GetTransactionHandle), hInt);
            foreach (TreeNode n in m_treeHandleList.Nodes)
                if ((uint)n.Tag == hInt)
                    return n.Nodes.Count > 0 ? (ulong)n.Nodes[n.Nodes.Count - 1].Tag : 0;
            return 0;
        }

        private void ClearTransactionUniqueId(uint hInt)
        {
            TransactionUniqueIdList.Remove(hInt);
        }

        private void HandleErrorCode(uint errorCode)
        {
            // Success returns silently, so callers can pass every code here without checking it
            // first.
            if (errorCode == (uint)ERROR_TYPE.ERR_NONE)
                return;
            byte[] mesaj = new byte[256];
            GMPSmartDLL.GetErrorMessage(errorCode, mesaj);
            // The code prints as at least four hex digits, so 500 shows as "01F4"; the text comes
            // from a 256-byte buffer the DLL fills.
            Log("HATA " + errorCode.ToString("X4") + ": " + GMP_Tools.SetEncoding(mesaj));
        }

        private void DisplayTransaction(ST_TICKET ticket, bool ayrinti)
        {
            // Amounts arrive in hundredths: 12345 prints as "123.45".
            Log("FİŞ " + ticket.TransactionNo + " KALEM " + ticket.totalNumberOfItems + " TOPLAM " + (ticket.TotalReceiptAmount / 100m).ToString("0.00") +
                " ÖDENEN " + (ticket.TotalReceiptPayment / 100m).ToString("0.00"));
        }

        private void OnBnClickedButtonVoidAll()
        {
            ulong transactionHandle = GetTransactionHandle(CurrentInterface);
            uint retcode = GMPSmartDLL.FP3_VoidAll(CurrentInterface, transactionHandle, 10000);
            // The handle is removed only when the void succeeds; any error is still logged below.
            if (retcode == (uint)ERROR_TYPE.ERR_NONE)
                DeleteTrxHandles(CurrentInterface, transactionHandle);
            HandleErrorCode(retcode);
        }

        // Ödemeleri açık fişe gönderir; tamamı ödenince fiş kapatılır.
        private uint GetPayment(Ingenico.ST_PAYMENT_REQUEST[] paymentRequests, byte numberOfPayments)
        {
            ulong transactionHandle = GetTransactionHandle(CurrentInterface);
            ST_TICKET ticket = new ST_TICKET();
            // The payment call is given a wait value of 100000, against 10000 for the other GMP
            // calls here.
            uint retcode = Json_GMPSmartDLL.FP3_GetPayment(CurrentInterface, transactionHandle, paymentRequests, numberOfPayments, ref ticket, 100000);
            if (retcode == (uint)ERROR_TYPE.ERR_NONE)
            {
                DisplayTransaction(ticket, false);
                // With a total of 5000 and 3000 paid, the ticket stays open; after another 2000,
                // 5000 >= 5000 and it is closed.
                if (ticket.TotalReceiptPayment >= ticket.TotalReceiptAmount)
                {
                    retcode = GMPSmartDLL.FP3_Close(CurrentInterface, transactionHandle, 10000);
                    if (retcode == (uint)ERROR_TYPE.ERR_NONE)
                    {
                        // Cleanup happens only after a successful close; a failed close leaves the
                        // handle in the tree, where OnBnClickedButtonVoidAll can still find it.
                        DeleteTrxHandles(CurrentInterface, transactionHandle);
                        ClearTransactionUniqueId(CurrentInterface);
                    }
                }
            }
            // retcode is the close result when a close was tried, otherwise the payment result.
            HandleErrorCode(retcode);
            return retcode;
        }

        // Kredi kartı ödemesi (tarayıcıdan ödeme tipi 1), bankanın adıyla birlikte.
        private void krediOdeme(decimal tutar, string banka)
        {
            try
            {
                if (!odemeAlinacak)
                {
                    // When no payment is expected, "odeme|||2" is sent and no request reaches the
                    // device.
                    if (oturum != null) oturum.Send("odeme|||2");
                    return;
                }
                var istek = new Ingenico.ST_PAYMENT_REQUEST
                {
                    typeOfPayment = EPaymentType.PAYMENT_BANK_CARD,
                    payAmount = (uint)Math.Round(tutar * 100),
                    description = banka
                };
                uint retcode = GetPayment(new[] { istek }, 0x01);
                // "odeme|||1" or "odeme|||0" is sent, and odenenTutar reset, only when genelToplam
                // equals odenenTutar; otherwise this call sends nothing.
                if (genelToplam == odenenTutar)
                {
                    if (oturum != null) oturum.Send(retcode == (uint)ERROR_TYPE.ERR_NONE ? "odeme|||1" : "odeme|||0");
                    odenenTutar = 0;
                }
            }
            catch (Exception ex)
            {
                // Any exception reports "odeme|||0" and resets odenenTutar before logging.
                if (oturum != null) oturum.Send("odeme|||0");
                odenenTutar = 0;
                HataYakala.exYaz(ex);
            }
        }
    }
}
