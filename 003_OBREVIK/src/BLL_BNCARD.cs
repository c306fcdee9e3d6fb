using MELVEREX.Model;

namespace OBREVIK
{
    /// <summary>Logo banka kartları (LG_001_BNCARD).</summary>
    public class BLL_BNCARD : BllBaseAbstract<LG_001_BNCARD>
    {
    }
}
