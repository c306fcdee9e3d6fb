/*
 * Row with nullable KAYNAK_ID and HEDEF_ID ints, a MESAJ string and a nullable ISLEM_TARIHI
 * DateTime.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_MESAJ
    {
        public int ID { get; set; }
        public Nullable<int> KAYNAK_ID { get; set; }
        public Nullable<int> HEDEF_ID { get; set; }
        public string MESAJ { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
    }
}
