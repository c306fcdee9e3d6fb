/*
 * Partial model class declaring a settable int ID property.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class SATIS_FIRSAT_LISTESI
    {
        public int ID { get; set; }
    }
}
