/*
 * Row carrying an int ID and a nullable int SUREC_ID reference.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_SUREC_ASAMA
    {
        public int ID { get; set; }
        public Nullable<int> SUREC_ID { get; set; }
    }
}
