// A stand-in for the Ingenico GMP3 GMPSmartDLL entry points PL_WINFORMS calls, because the vendor's native DLL is not
// here: interface and transaction handles, ticket start/close/void, error texts, and the TLV helpers of the command batch
// (tags of 1-3 bytes, lengths of 2 bytes high byte first).
using System;
using System.Text;

namespace GmpSampleSim
{
    public static class GMPSmartDLL
    {
        public static uint FP3_GetInterfaceHandleList(uint[] handles, uint maxCount)
        {
            if (handles == null || handles.Length == 0 || maxCount == 0)
                return 0;
            handles[0] = GmpCihaz.ArayuzHandle;
            return 1;
        }

        public static uint FP3_GetInterfaceID(uint hInt, byte[] id, uint length)
        {
            if (hInt != GmpCihaz.ArayuzHandle) return (uint)ERROR_TYPE.ERR_INVALID_HANDLE;
            byte[] b = Encoding.ASCII.GetBytes("GMP3-" + hInt.ToString("X8"));
            Array.Copy(b, id, Math.Min(b.Length, (int)length));
            return 0;
        }

        /// <summary>
        /// The background flag, unique id, its signature, user data and the timeout are all ignored
        /// here. The vendor DLL hands them to the device and waits at most timeoutInMiliseconds for
        /// its answer.
        /// </summary>
        public static uint FP3_Start(uint hInt, ref ulong hTrx, byte isBackground, byte[] uniqueId, int uniqueIdLen,
            byte[] uniqueIdSign, int uniqueIdSignLen, byte[] userData, int userDataLen, int timeoutInMiliseconds)
        {
            lock (GmpCihaz.Kilit)
            {
                if (!GmpCihaz.Eslesti) return (uint)ERROR_TYPE.ERR_PAIRING_REQUIRED;
                if (hInt != GmpCihaz.ArayuzHandle) return (uint)ERROR_TYPE.ERR_INVALID_HANDLE;
                GmpCihaz.Fis acik = GmpCihaz.AcikFis();
                if (acik != null)
                {
                    hTrx = acik.Handle;
                    return (uint)ERROR_TYPE.ERR_TICKET_ALREADY_OPEN;
                }
                hTrx = GmpCihaz.YeniFis().Handle;
                GmpCihaz.Kaydet("ISLEM BASLAT " + hTrx.ToString("X"));
                return 0;
            }
        }

        public static uint FP3_TicketHeader(uint hInt, ulong hTrx, TTicketType ticketType, int timeoutInMiliseconds)
        {
            lock (GmpCihaz.Kilit)
            {
                GmpCihaz.Fis f = GmpCihaz.Bul(hTrx);
                if (f == null) return (uint)ERROR_TYPE.ERR_TICKET_NOT_OPEN;
                f.Tip = ticketType;
                GmpCihaz.Kaydet("FIS BASLIGI " + hTrx.ToString("X") + " " + ticketType);
                return 0;
            }
        }

        // Closes a ticket: an empty one at once, one with items only when it is paid in full.
        public static uint FP3_Close(uint hInt, ulong hTrx, int timeoutInMiliseconds)
        {
            lock (GmpCihaz.Kilit)
            {
                GmpCihaz.Fis f = GmpCihaz.Bul(hTrx);
                if (f == null) return (uint)ERROR_TYPE.ERR_TICKET_NOT_OPEN;
                if (f.Kalemler.Count > 0 && f.Odenen < f.Toplam) return (uint)ERROR_TYPE.ERR_TICKET_NOT_OPEN;
                f.Kapali = true;
                GmpCihaz.Kaydet("FIS KAPAT " + hTrx.ToString("X") + " toplam " + f.Toplam + " odenen " + f.Odenen);
                return 0;
            }
        }

        public static uint FP3_VoidAll(uint hInt, ulong hTrx, int timeoutInMiliseconds)
        {
            lock (GmpCihaz.Kilit)
            {
                GmpCihaz.Fis f = GmpCihaz.Bul(hTrx);
                if (f == null) return (uint)ERROR_TYPE.ERR_TICKET_NOT_OPEN;
                f.Iptal = true;
                f.Kapali = true;
                GmpCihaz.Kaydet("FIS IPTAL " + hTrx.ToString("X"));
                return 0;
            }
        }

        public static void GetErrorMessage(uint errorCode, byte[] message)
        {
            string metin;
            switch (errorCode)
            {
                case (uint)ERROR_TYPE.ERR_NONE: metin = "BASARILI"; break;
                case (uint)ERROR_TYPE.ERR_PAIRING_REQUIRED: metin = "ESLESME GEREKLI"; break;
                case (uint)ERROR_TYPE.ERR_TICKET_NOT_OPEN: metin = "ACIK FIS YOK / ODEME TAMAMLANMADI"; break;
                case (uint)ERROR_TYPE.ERR_TICKET_ALREADY_OPEN: metin = "ACIK FIS VAR"; break;
                case (uint)ERROR_TYPE.ERR_INVALID_ITEM: metin = "GECERSIZ KALEM"; break;
                case (uint)ERROR_TYPE.ERR_INVALID_HANDLE: metin = "GECERSIZ BAGLANTI"; break;
                default: metin = "HATA " + errorCode.ToString("X4"); break;
            }
            byte[] b = Encoding.UTF8.GetBytes(metin);
            Array.Clear(message, 0, message.Length);
            Array.Copy(b, message, Math.Min(b.Length, message.Length - 1));
        }

        public static ushort gmpReadTLVtag(ref uint tag, byte[] buffer, ushort index)
        {
            int n = buffer[index] == 0xFF ? 3 : (buffer[index] & 0x1F) == 0x1F ? 2 : 1;
            tag = 0;
            for (int i = 0; i < n; i++)
                tag = (tag << 8) | buffer[index + i];
            return (ushort)n;
        }

        public static ushort gmpReadTLVlen_HL(ref ushort length, byte[] buffer, ushort index)
        {
            length = (ushort)((buffer[index] << 8) | buffer[index + 1]);
            return 2;
        }

        public static int gmpSetTLV_HL(byte[] buffer, int index, uint tag, byte[] data, ushort length)
        {
            int i = index;
            if (tag > 0xFFFF) buffer[i++] = (byte)(tag >> 16);
            if (tag > 0xFF) buffer[i++] = (byte)(tag >> 8);
            buffer[i++] = (byte)tag;
            buffer[i++] = (byte)(length >> 8);
            buffer[i++] = (byte)length;
            Buffer.BlockCopy(data, 0, buffer, i, length);
            return i + length - index;
        }
    }
}
