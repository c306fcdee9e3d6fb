/*
 * Binds MMX_VISIT_TEMP_TITLE records to the shared BllBaseAbstract data operations;
 * BLL_CLCARD_VISITOR reads template titles through this class.
 */
using MELVEREX.Model;
namespace OBREVIK
{
    public class BLL_MMX_VISIT_TEMP_TITLE : BllBaseAbstract<MMX_VISIT_TEMP_TITLE>
    {
    }
}
