/*
 * Plain entity row: an integer key and one text column.
 */
namespace ELMETO
{
    public partial class Tbl_Uygulama
    {
        public int ID { get; set; }
        public string Adi { get; set; }
    }
}
