/*
 * Plain data row with settable properties only; UNITSETREF and VAT are nullable, so an item row
 * may carry no unit set reference or no VAT value.
 */
namespace OBVOTIX.Entities.Logo
{
    using System;

    // Logo malzeme kartı (ITEMS) entegrasyon satırı.
    public partial class SP_LG_ITEMS_Result
    {
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string NAME2 { get; set; }
        public string SPECODE { get; set; }
        public string STGRPCODE { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
        public Nullable<double> VAT { get; set; }
    }
}
