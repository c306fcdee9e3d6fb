// A stand-in for the Hugin FP300 SDK's ICompactPrinter, because the vendor SDK is not served by NuGet.
// Every command answers "errorCode|statusCode|param1|param2...", the form the sample's CPResponse reads.
namespace Hugin.POS.CompactPrinter.FP300
{
    public interface ICompactPrinter
    {
        string FiscalRegisterNo { get; set; }
        int PrinterBufferSize { get; }
        bool Connect(object commObject, DeviceInfo info);
        void SetCommObject(object commObject);
        string PrintDocumentHeader();
        string PrintItem(int pluNo, decimal quantity, decimal price, string name, string barcode, int deptId, int weighable);
        string PrintSubtotal(bool stoppay);
        string PrintPayment(int paymentType, int index, decimal paidTotal);
        string CloseReceipt(bool slipCopy);
    }
}
