
/*
 * Binds MMX_CLCARD_VISITOR_STATUS records to the shared BllBaseAbstract data operations and adds
 * no members of its own.
 */
namespace OBREVIK
{
    public class BLL_CLCARD_VISITOR_STATUS : BllBaseAbstract<MELVEREX.Model.MMX_CLCARD_VISITOR_STATUS>
    {
    }
}
