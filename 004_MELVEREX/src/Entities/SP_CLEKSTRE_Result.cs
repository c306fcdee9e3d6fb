/*
 * Single nullable int field, so a missing value reads as null.
 */
namespace MELVEREX.Entities
{
    public class SP_CLEKSTRE_Result
    {
        public int? TRCODE { get; set; }
    }
}
