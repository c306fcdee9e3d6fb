/*
 * Delegates to the three-argument GelenGidenBelgeDetay overload, always passing false as its third
 * argument.
 */
namespace OBREVIK
{
    public partial class BLL_JALRILIO_ISLEMLER
    {
        /// <summary>Gelen/giden e-faturanın ayrıntısı (irsaliye değil).</summary>
        public object GelenGidenBelgeDetay(string faturaGuid, int faturaTuru)
        {
            return GelenGidenBelgeDetay(faturaGuid, faturaTuru, false);
        }
    }
}
