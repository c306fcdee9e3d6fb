/*
 * Plain data row; ITEMREF and UNITLINEREF are nullable int references and UNIT_BARCODE is a
 * string.
 */
namespace OBVOTIX.Entities.Logo
{
    using System;

    // Logo malzeme birimi (ITMUNITA) entegrasyon satırı.
    public partial class SP_LG_ITMUNITA_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> UNITLINEREF { get; set; }
        public string UNIT_BARCODE { get; set; }
    }
}
