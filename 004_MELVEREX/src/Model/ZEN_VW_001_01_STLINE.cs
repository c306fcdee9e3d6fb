/*
 * Maps one line row of the view to an Entity Framework entity, keyed by LOGICALREF, with amounts,
 * price, tax and stock fields read as they stand.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_STLINE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public double AMOUNT { get; set; }
        public string INDIRIM_SATIRLARI { get; set; }
        public int INVOICEREF { get; set; }
        public string MBD_ADI { get; set; }
        public double PRICE { get; set; }
        public string SPECODE2 { get; set; }
        /// <summary>
        /// Nullable, so a row with no value here maps to null instead of failing when the entity is
        /// loaded.
        /// </summary>
        public int? STFICHEREF { get; set; }
        public string STOK_ADI { get; set; }
        public string STOK_ADI3 { get; set; }
        public string STOK_KODU { get; set; }
        public double VAT { get; set; }
        /// <summary>
        /// Nullable for the same reason as STFICHEREF.
        /// </summary>
        public short? VATINC { get; set; }
    }
}
