// A stand-in for the Ingenico GMP3 wrapper's data types (GmpSampleSim), because the vendor library is not served by
// NuGet: only the fields PL_WINFORMS reads or writes. Amounts are in kuruş, quantities in thousandths, as GMP3 counts them.
namespace GmpSampleSim
{
    public enum ERROR_TYPE : uint
    {
        ERR_NONE = 0,
        ERR_TICKET_NOT_OPEN = 0x0901,
        ERR_PAIRING_REQUIRED = 0x0915,
        ERR_TICKET_ALREADY_OPEN = 2080,
        ERR_INVALID_ITEM = 2067,
        ERR_INVALID_HANDLE = 0xF00B,
        ERR_BUFFER = 0xF00C
    }

    public enum TTicketType
    {
        TProcessSale = 1,
        TInvoice = 2,
        TRefund = 3
    }

    public enum EPaymentType
    {
        PAYMENT_CASH_TL = 1,
        PAYMENT_BANK_CARD = 4,
        PAYMENT_OPEN_ACCOUNT = 9
    }

    public class ST_TAX_RATE
    {
        public int taxRate;
    }

    public class ST_DEPARTMENT
    {
        public string szDeptName;
        public byte u8TaxIndex;
        public uint u64Limit;
    }

    public class ST_ITEM
    {
        public byte deptIndex;
        public uint amount;
        public uint count;
        public string name;
        public string barcode;
        public string unitName;
    }

    public class ST_PAYMENT_REQUEST
    {
        public EPaymentType typeOfPayment;
        public uint payAmount;
        public string description;
    }

    public class ST_TICKET
    {
        public uint TransactionNo;
        public uint TotalReceiptAmount;
        public uint TotalReceiptPayment;
        public ushort totalNumberOfItems;
        public byte ticketType;
    }

    public class ST_MULTIPLE_RETURN_CODE
    {
        public ushort indexOfSubCommand;
        public uint subCommand;
        public uint retcode;
    }

    public class ST_INTERFACE_XML_DATA
    {
        public byte IsTcpConnection;
        public string PortName;
        public uint BaudRate;
        public byte ByteSize;
        public byte fParity;
        public byte Parity;
        public byte StopBit;
        public uint RetryCounter;
        public string IP;
        public uint Port;
        public uint IpRetryCount;
        public uint AckTimeOut;
        public uint CommTimeOut;
        public uint InterCharacterTimeOut;
    }

    public class ST_GMP_PAIR
    {
        public string szProcOrderNumber;
        public string szProcDate;
        public string szProcTime;
        public string szExternalDeviceBrand;
        public string szExternalDeviceModel;
        public string szExternalDeviceSerialNumber;
        public string szEcrSerialNumber;
    }

    public class ST_GMP_PAIR_RESP
    {
        public string szEcrBrand;
        public string szEcrModel;
        public string szEcrSerialNumber;
        public uint ErrorCode;
    }

    public class ST_ECHO
    {
        public uint status;
        public string ecrMode;
    }

    public class ST_EXCHANGE
    {
        public string code;
        public uint rate;
    }
}
