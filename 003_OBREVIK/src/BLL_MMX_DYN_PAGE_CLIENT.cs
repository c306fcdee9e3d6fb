
/*
 * Binds MMX_DYN_PAGE_CLIENT records to the shared BllBaseAbstract data operations and adds no
 * members of its own.
 */
namespace OBREVIK
{
    public class BLL_MMX_DYN_PAGE_CLIENT : BllBaseAbstract<MELVEREX.Model.MMX_DYN_PAGE_CLIENT>
    {
    }
}
