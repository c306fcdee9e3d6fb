/*
 * Binds MMX_VISIT_TEMP_DETAIL records to the shared BllBaseAbstract data operations and adds no
 * members of its own.
 */
using MELVEREX.Model;
namespace OBREVIK
{
    public class BLL_MMX_VISIT_TEMP_DETAIL : BllBaseAbstract<MMX_VISIT_TEMP_DETAIL>
    {
    }
}
