/*
 * Partial model class declaring a settable int ID property.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_PERSONEL_PERFORMANS
    {
        public int ID { get; set; }
    }
}
