/*
 * Row shape with one double, two int and one string field, the string kept whole.
 */
namespace MELVEREX.Entities
{
    public class SP_001_01_M120_ONLINE_ITEMS_Result
    {
        public double HIZLI_MIKTAR { get; set; }
        public int LOGICALREF { get; set; }
        public int SK_CARDTYPE { get; set; }
        public string STOK_FIYATLARI { get; set; }
    }
}
