using MELVEREX.Model;

namespace OBREVIK
{
    /// <summary>Logo banka hesapları (LG_001_BANKACC).</summary>
    public class BLL_BANKACC : BllBaseAbstract<LG_001_BANKACC>
    {
    }
}
