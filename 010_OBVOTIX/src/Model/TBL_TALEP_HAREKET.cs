/*
 * Plain data holder with no behaviour: an int ID plus nullable ints, one string, a nullable
 * DateTime and a nullable decimal, declared partial so other parts may add members.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class TBL_TALEP_HAREKET
    {
        public int ID { get; set; }
        public Nullable<int> TALEP_ID { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> DURUM_ID { get; set; }
        public string YAPILAN_ISLEM { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        /// <summary>
        /// Being decimal, not double, UCRETLENDIRME keeps base-10 values such as 0.1 exact.
        /// </summary>
        public Nullable<decimal> UCRETLENDIRME { get; set; }
        public Nullable<int> GECEN_ZAMAN { get; set; }
    }
}
