/*
 * Member-less class; an instance holds nothing beyond its type.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_M120_ITEMS_CATEGORY_RESULT
    {
    }
}
