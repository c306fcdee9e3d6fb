using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Müşteri risk raporu (VW_001_01_RPR_MUSTERI_RISK_RAPORU, cari başına bir satır).</summary>
    public class BLL_VW_RPR_MUSTERI_RISK_RAPORU : BllBaseAbstract<VW_001_01_RPR_MUSTERI_RISK_RAPORU>
    {
    }
}
