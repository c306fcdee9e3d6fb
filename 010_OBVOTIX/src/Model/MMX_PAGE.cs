/*
 * Partial model class declaring a settable int ID property.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class MMX_PAGE
    {
        public int ID { get; set; }
    }
}
