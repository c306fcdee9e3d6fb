/*
 * Pairs a double quantity with an int stock reference, with no other state.
 */
namespace MELVEREX.Entities
{
    public class GazDolumUretimOp
    {
        public double AMOUNT { get; set; }
        public int STOCKREF { get; set; }
    }
}
