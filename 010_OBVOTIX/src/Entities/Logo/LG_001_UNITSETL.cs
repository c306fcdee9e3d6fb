/*
 * Plain data carrier with settable properties and no logic; UNITSETREF is an int reference kept
 * beside the row's own LOGICALREF, and both CONVFACT values are doubles.
 */
namespace OBVOTIX.Entities.Logo
{
    using System;

    // Logo birim seti detayı (L_UNITSETL), servisin MiktarBirimDetaylari listesinde gelir.
    public partial class LG_001_UNITSETL
    {
        public int LOGICALREF { get; set; }
        public int UNITSETREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public short MAINUNIT { get; set; }
        public double CONVFACT1 { get; set; }
        public double CONVFACT2 { get; set; }
    }
}
