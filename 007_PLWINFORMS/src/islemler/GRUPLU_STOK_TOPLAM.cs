/*
 * A plain data record with three strings and two double totals, and no behavior.
 */
namespace PL_WINFORMS.islemler
{
    public class GRUPLU_STOK_TOPLAM
    {
        public string ITEM_CODE { get; set; }
        public string ITEM_NAME { get; set; }
        public string BIRIM_ADI { get; set; }
        public double TOPLAM_MIKTAR { get; set; }
        public double TOPLAM_TUTAR { get; set; }

    }
}
