/*
 * Partial model class declaring a settable int ID property.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class SBT_TALEP_DURUM
    {
        public int ID { get; set; }
    }
}
