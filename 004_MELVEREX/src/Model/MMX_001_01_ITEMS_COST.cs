/*
 * Pairs a nullable ITEMREF with a nullable COSTTYPE under an integer ID, with no constraints
 * declared.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class MMX_001_01_ITEMS_COST
    {
        public MMX_001_01_ITEMS_COST()
        {
        }
    
        public int ID { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<short> COSTTYPE { get; set; }
    }
}
