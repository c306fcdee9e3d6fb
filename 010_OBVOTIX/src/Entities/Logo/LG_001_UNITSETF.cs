namespace OBVOTIX.Entities.Logo
{
    using System;

    // Logo miktar birim seti (L_UNITSETF) satırı, servisin MiktarBirimleri listesinde gelir.
    public partial class LG_001_UNITSETF
    {
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
    }
}
