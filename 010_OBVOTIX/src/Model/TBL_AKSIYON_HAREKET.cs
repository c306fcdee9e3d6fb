/*
 * Data row with nullable PERSONEL_ID and AKSIYON_ID references, a nullable ISLEM_TARIHI DateTime
 * and a nullable short AKTIF flag.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class TBL_AKSIYON_HAREKET
    {
        public int ID { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> AKSIYON_ID { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
