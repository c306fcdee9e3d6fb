// A stand-in for the Ingenico GMP3 wrapper's Json_GMPSmartDLL calls PL_WINFORMS makes, because the vendor library is not
// here: interface data, echo and pairing, the tax and department tables, item encoding for the command batch, the batch
// itself (item sales) and payments, all against the GmpCihaz device stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace GmpSampleSim
{
    public static class Json_GMPSmartDLL
    {
        public static uint FP3_GetInterfaceXmlDataByHandle(uint hInt, ref ST_INTERFACE_XML_DATA data)
        {
            if (hInt != GmpCihaz.ArayuzHandle) return (uint)ERROR_TYPE.ERR_INVALID_HANDLE;
            data = new ST_INTERFACE_XML_DATA
            {
                IsTcpConnection = 0, PortName = "GMP3-STANDIN", BaudRate = 115200, ByteSize = 8, Parity = 0, StopBit = 1,
                RetryCounter = 3, AckTimeOut = 1000, CommTimeOut = 10000, InterCharacterTimeOut = 100
            };
            return 0;
        }

        public static uint FP3_Echo(uint hInt, ref ST_ECHO echo, int timeoutInMiliseconds)
        {
            if (hInt != GmpCihaz.ArayuzHandle) return (uint)ERROR_TYPE.ERR_INVALID_HANDLE;
            echo = new ST_ECHO { status = 0, ecrMode = GmpCihaz.Eslesti ? "ESLESMIS" : "ESLESMEMIS" };
            return 0;
        }

        public static uint FP3_StartPairingInit(uint hInt, ref ST_GMP_PAIR pair, ref ST_GMP_PAIR_RESP response, int timeoutInMiliseconds)
        {
            if (hInt != GmpCihaz.ArayuzHandle) return (uint)ERROR_TYPE.ERR_INVALID_HANDLE;
            GmpCihaz.Eslesti = true;
            response = new ST_GMP_PAIR_RESP { szEcrBrand = "INGENICO", szEcrModel = "GMP3 STAND-IN", szEcrSerialNumber = pair.szEcrSerialNumber };
            GmpCihaz.Kaydet("ESLESME " + pair.szExternalDeviceBrand + " " + pair.szExternalDeviceModel + " " + pair.szEcrSerialNumber);
            return 0;
        }

        public static uint FP3_GetTaxRates_Ex(uint hInt, byte firstIndex, ref int numberOfTotalRecords, ref int numberOfRecordsReceived, ref ST_TAX_RATE[] taxRates, int maxNumberOfRecords)
        {
            if (hInt != GmpCihaz.ArayuzHandle) return (uint)ERROR_TYPE.ERR_INVALID_HANDLE;
            numberOfTotalRecords = GmpCihaz.KdvOranlari.Length;
            int n = Math.Min(maxNumberOfRecords, numberOfTotalRecords - firstIndex);
            for (int i = 0; i < n; i++)
                taxRates[firstIndex + i] = new ST_TAX_RATE { taxRate = GmpCihaz.KdvOranlari[firstIndex + i] };
            numberOfRecordsReceived = n;
            return 0;
        }

        public static uint FP3_GetDepartments_Ex(uint hInt, byte firstIndex, ref int numberOfTotalRecords, ref int numberOfRecordsReceived, ref ST_DEPARTMENT[] departments, int maxNumberOfRecords)
        {
            if (hInt != GmpCihaz.ArayuzHandle) return (uint)ERROR_TYPE.ERR_INVALID_HANDLE;
            numberOfTotalRecords = 12;
            int n = Math.Min(maxNumberOfRecords, numberOfTotalRecords - firstIndex);
            for (int i = 0; i < n; i++)
            {
                int d = firstIndex + i;
                departments[d] = new ST_DEPARTMENT { szDeptName = "KISIM " + (d + 1), u8TaxIndex = (byte)(d < 6 ? d : 0) };
            }
            numberOfRecordsReceived = n;
            return 0;
        }

        // Encodes one item sale into the batch buffer: two length bytes, then "field=value" lines.
        public static int prepare_ItemSale<T>(byte[] buffer, int bufferLen, ref T item) where T : ST_ITEM
        {
            string metin = "dept=" + item.deptIndex + "\namount=" + item.amount + "\ncount=" + item.count +
                           "\nname=" + item.name + "\nbarcode=" + item.barcode + "\nunit=" + item.unitName;
            byte[] b = Encoding.UTF8.GetBytes(metin);
            if (b.Length + 2 > bufferLen) return 0;
            buffer[0] = (byte)(b.Length >> 8);
            buffer[1] = (byte)b.Length;
            Buffer.BlockCopy(b, 0, buffer, 2, b.Length);
            return b.Length + 2;
        }

        public static uint FP3_MultipleCommand(uint hInt, ref ulong hTrx, ref ST_MULTIPLE_RETURN_CODE[] returnCodes, ref ushort numberOfReturnCodes,
            byte[] buffer, ushort bufferLen, ref ST_TICKET ticket, int timeoutInMiliseconds)
        {
            lock (GmpCihaz.Kilit)
            {
                GmpCihaz.Fis f = GmpCihaz.Bul(hTrx);
                if (f == null) return (uint)ERROR_TYPE.ERR_TICKET_NOT_OPEN;
                int i = 0;
                ushort n = 0;
                while (i + 2 <= bufferLen)
                {
                    int len = (buffer[i] << 8) | buffer[i + 1];
                    var alanlar = Encoding.UTF8.GetString(buffer, i + 2, len).Split('\n')
                        .Select(s => s.Split(new[] { '=' }, 2)).ToDictionary(s => s[0], s => s.Length > 1 ? s[1] : "");
                    i += 2 + len;
                    var kalem = new ST_ITEM
                    {
                        deptIndex = byte.Parse(alanlar["dept"]), amount = uint.Parse(alanlar["amount"]), count = uint.Parse(alanlar["count"]),
                        name = alanlar["name"], barcode = alanlar["barcode"], unitName = alanlar["unit"]
                    };
                    uint sonuc = kalem.deptIndex >= 12 || kalem.count == 0 ? (uint)ERROR_TYPE.ERR_INVALID_ITEM : 0;
                    if (sonuc == 0)
                    {
                        f.Kalemler.Add(kalem);
                        GmpCihaz.Kaydet("SATIR " + kalem.name + " " + (kalem.count / 1000m).ToString(CultureInfo.InvariantCulture) + " x " +
                                        (kalem.amount / 100m).ToString("0.00", CultureInfo.InvariantCulture) + " KISIM " + (kalem.deptIndex + 1));
                    }
                    if (n < returnCodes.Length)
                        returnCodes[n] = new ST_MULTIPLE_RETURN_CODE { indexOfSubCommand = (ushort)(n + 1), subCommand = 0xFF8A89, retcode = sonuc };
                    n++;
                }
                numberOfReturnCodes = n;
                ticket = GmpCihaz.Bilet(f);
                return 0;
            }
        }

        public static uint FP3_GetPayment(uint hInt, ulong hTrx, ST_PAYMENT_REQUEST[] requests, int numberOfRequests, ref ST_TICKET ticket, int timeoutInMiliseconds)
        {
            lock (GmpCihaz.Kilit)
            {
                GmpCihaz.Fis f = GmpCihaz.Bul(hTrx);
                if (f == null) return (uint)ERROR_TYPE.ERR_TICKET_NOT_OPEN;
                for (int i = 0; i < numberOfRequests && i < requests.Length; i++)
                {
                    f.Odemeler.Add(requests[i]);
                    GmpCihaz.Kaydet("ODEME " + requests[i].typeOfPayment + " " + (requests[i].payAmount / 100m).ToString("0.00", CultureInfo.InvariantCulture) + " " + requests[i].description);
                }
                ticket = GmpCihaz.Bilet(f);
                return 0;
            }
        }
    }
}
