using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>
    /// Stok hareketleri görünümü (VW_XXX_XX_STLINE): fiş satırları stok ve fiş bilgileriyle birlikte.
    /// </summary>
    public partial class BLL_VW_STLINE : BllBaseAbstract<VW_001_01_STLINE>
    {
    }
}
