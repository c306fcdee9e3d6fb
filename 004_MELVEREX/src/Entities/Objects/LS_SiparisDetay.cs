/*
 * Extends LG_001_01_ORFLINE with line-level extras: discounts, stock and unit texts, JSON strings,
 * and counting fields that have fixed starting values.
 */
using MELVEREX.Model;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Entities.Objects
{
    [NotMapped]
    public class LS_SiparisDetay : LG_001_01_ORFLINE
    {
        public int PK_ID { get; set; }

        /// <summary>
        /// The first three discounts are nullable and each has a description that defaults to
        /// empty, while DISCOUNT4 to DISCOUNT6 are plain doubles that start at 0.
        /// </summary>
        public string DICTOUNT1DESCRIPTION { get; set; } = "";

        public double? DISCOUNT1 { get; set; }

        public string DICTOUNT2DESCRIPTION { get; set; } = "";

        public double? DISCOUNT2 { get; set; }

        public string DICTOUNT3DESCRIPTION { get; set; } = "";

        public double? DISCOUNT3 { get; set; }

        public double DISCOUNT4 { get; set; }

        public double DISCOUNT5 { get; set; }

        public double DISCOUNT6 { get; set; }

        public int? EntegreSistemStokID { get; set; }

        public short? TUP_HAREKET_TUR_ID { get; set; }

        public int? TKK_ID { get; set; }

        public string TUP_BARKOD { get; set; }

        public string TYD_ACIKLAMA { get; set; }

        public string ITEM_CODE { get; set; }

        public short? TRACK_TYPE { get; set; }

        /// <summary>
        /// Starts as an empty JSON array, so it parses to a list with no entries before any serial
        /// or lot data is set.
        /// </summary>
        public string SERI_LOT_JSON { get; set; } = "[]";

        public string SPEC_FIELD1 { get; set; }

        public string SPEC_FIELD2 { get; set; }

        public string SPEC_FIELD3 { get; set; }

        public string STOCK_CODE { get; set; }

        public string STOCK_NAME { get; set; }

        public string STOCK_NAME2 { get; set; }

        public string STOCK_NAME3 { get; set; }

        public string STOCK_NAME4 { get; set; }

        /// <summary>
        /// Nullable but starts at 0, so an unassigned line reads as 0 rather than null.
        /// </summary>
        public int? DEMAND_LINE_REF { get; set; } = 0;

        public string UNITLINE_CODE { get; set; }

        public string UNITLINE_NAME { get; set; }

        public string MUAYENE_JSON { get; set; } = "";

        public int? ORDTRANSREF { get; set; }

        /// <summary>
        /// The counting fields start at 1, 1, -1, -1 and -1 instead of null, and readers see these
        /// values until they are assigned.
        /// </summary>
        public short? TUP_SAYIM_DURUM { get; set; } = 1;

        public short? TUP_SAYIM_YAPILAN_ISLEM { get; set; } = 1;

        public short? TUP_SAYIM_YENI_DEPO { get; set; } = -1;

        public int? TUP_SAYIM_YENI_CARI { get; set; } = -1;

        public short? TUP_SATIS_DEPOZITO_DURUM { get; set; } = -1;

    }
}
