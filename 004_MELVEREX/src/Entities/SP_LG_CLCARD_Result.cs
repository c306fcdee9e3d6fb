/*
 * Empty class used by SP_ALL_CLCARD_LIST_FOR_INTEGRATION as item and list element.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_CLCARD_Result
    {
    }
}
