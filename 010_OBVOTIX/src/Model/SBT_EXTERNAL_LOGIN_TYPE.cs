/*
 * Partial model class declaring a settable int ID property.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class SBT_EXTERNAL_LOGIN_TYPE
    {
        public int ID { get; set; }
    }
}
