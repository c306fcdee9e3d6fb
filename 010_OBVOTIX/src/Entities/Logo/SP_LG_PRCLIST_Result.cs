/*
 * Plain data row with settable properties only; the numeric fields other than LOGICALREF are
 * nullable, so the price, the card and unit references and the short-typed UNITCONVERT, INCVAT,
 * PRIORITY, CURRENCY and PTYPE values may each be absent.
 */
namespace OBVOTIX.Entities.Logo
{
    using System;

    // Logo satış fiyat listesi (PRCLIST) entegrasyon satırı.
    public partial class SP_LG_PRCLIST_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> CARDREF { get; set; }
        public Nullable<int> UOMREF { get; set; }
        public string CODE { get; set; }
        public string DEFINITION_ { get; set; }
        public string CLIENTCODE { get; set; }
        public string CLSPECODE { get; set; }
        public Nullable<double> PRICE { get; set; }
        public Nullable<short> UNITCONVERT { get; set; }
        public Nullable<short> INCVAT { get; set; }
        public Nullable<short> PRIORITY { get; set; }
        public Nullable<short> CURRENCY { get; set; }
        public Nullable<short> PTYPE { get; set; }
    }
}
