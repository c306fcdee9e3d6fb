namespace OBVOTIX.Model
{
    using System;
    
    public partial class TBL_YORUM
    {
        /// <summary>
        /// Holds one entry's values with no behaviour; ID is the only non-nullable member.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// DERECE is a double with no range enforced.
        /// </summary>
        public Nullable<double> DERECE { get; set; }
        public string YORUM_BASLIK { get; set; }
        public string YORUM_ACIKLAMA { get; set; }
        public Nullable<short> ONAY_DURUMU { get; set; }
        public Nullable<int> YORUM_YAPAN_KULLANICI_ID { get; set; }
        /// <summary>
        /// ISIM_GIZLILIGI is a nullable bool, so it has three states: true, false and null.
        /// </summary>
        public Nullable<bool> ISIM_GIZLILIGI { get; set; }
        public Nullable<short> YORUM_TURU { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
    }
}
