/*
 * Partial model class declaring a settable int ID property.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class MUSTERI_TALEP_DETAY
    {
        public int ID { get; set; }
    }
}
