/*
 * Plain entity row: an integer key plus two text columns, with no navigation properties.
 */
namespace ELMETO
{
    public partial class Tbl_CariKart
    {
        public int ID { get; set; }
        public string Unvan { get; set; }
        public string Kod { get; set; }
    }
}
