/*
 * Row carrying an int ID and a nullable KULLANICI_ID reference.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_NETPAKET_SIPARIS_BASLIK
    {
        public int ID { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
    }
}
