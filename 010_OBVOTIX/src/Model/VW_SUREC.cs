/*
 * Row carrying an int ID and a nullable short TUR.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_SUREC
    {
        public int ID { get; set; }
        public Nullable<short> TUR { get; set; }
    }
}
