/*
 * Business class for TBL_URUN_BIRIM rows, relying wholly on inherited members.
 */
using OBVOTIX.Model;
using GALROTRO;

namespace GALROTRO.Business
{
    public class BLL_URUN_BIRIM : BllBaseAbstract<TBL_URUN_BIRIM>
    {
    }
}
