/*
 * Partial model class declaring a settable int ID property.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class SBT_MUHASEBE_DURUM
    {
        public int ID { get; set; }
    }
}
