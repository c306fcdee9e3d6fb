/*
 * Binds MMX_CLCARD_VISITOR_REFERENCE records to the shared BllBaseAbstract data operations and
 * adds no members of its own.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_CLCARD_VISITOR_REFERENCE : BllBaseAbstract<MMX_CLCARD_VISITOR_REFERENCE>
    {
    }
}
