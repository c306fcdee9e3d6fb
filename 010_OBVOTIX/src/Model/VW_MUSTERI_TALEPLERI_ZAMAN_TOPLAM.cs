/*
 * Partial model class declaring a settable int ID property.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_MUSTERI_TALEPLERI_ZAMAN_TOPLAM
    {
        public int ID { get; set; }
    }
}
