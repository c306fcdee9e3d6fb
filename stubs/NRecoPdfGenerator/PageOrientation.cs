// A stand-in for NReco.PdfGenerator's PageOrientation (see HtmlToPdfConverter.cs).
namespace NReco.PdfGenerator
{
    public enum PageOrientation
    {
        Default = 0,
        Landscape = 1,
        Portrait = 2
    }
}
