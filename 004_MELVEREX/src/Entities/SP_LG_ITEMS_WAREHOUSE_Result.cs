/*
 * Single string field, null until set, with no other members.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_ITEMS_WAREHOUSE_Result
    {
        public string CODE { get; set; }
    }
}
