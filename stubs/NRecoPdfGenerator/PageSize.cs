// A stand-in for NReco.PdfGenerator's PageSize (see HtmlToPdfConverter.cs): the page sizes the converter knows.
namespace NReco.PdfGenerator
{
    public enum PageSize
    {
        Default = 0,
        A4 = 1,
        A3 = 2,
        Letter = 3,
        Legal = 4,
        A5 = 5
    }
}
