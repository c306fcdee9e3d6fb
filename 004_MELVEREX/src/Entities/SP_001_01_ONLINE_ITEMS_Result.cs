/*
 * Row shape of three int fields and three string fields with no behavior; ints default to 0,
 * strings to null.
 */
namespace MELVEREX.Entities
{
    public class SP_001_01_ONLINE_ITEMS_Result
    {
        public int LOGICALREF { get; set; }
        public string STOK_FIYATLARI { get; set; }
        public int UB_LOGIC_REF { get; set; }
        public int UNITLINEREF { get; set; }
        public string UNIT_BARCODE { get; set; }
        public string VARIANT_CODE { get; set; }
    }
}
