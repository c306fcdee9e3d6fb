using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>
    /// Stok fişleri görünümü (VW_XXX_XX_STFICHE): fiş başlığı cari unvanıyla birlikte.
    /// </summary>
    public partial class BLL_VW_STFICHE : BllBaseAbstract<VW_001_01_STFICHE>
    {
    }
}
