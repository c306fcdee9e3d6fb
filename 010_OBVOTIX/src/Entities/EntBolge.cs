/*
 * Extends the TBL_BOLGE row with an integer order value and a selection flag.
 */
namespace OBVOTIX.Entities
{
    using OBVOTIX.Model;

    public partial class BolgeModel : TBL_BOLGE
    {
        public int Sira { get; set; }
        public bool Secili { get; set; }
    }

}
