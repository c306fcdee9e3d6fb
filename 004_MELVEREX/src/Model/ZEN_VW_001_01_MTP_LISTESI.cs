/*
 * Flattens one row with a card's serial, barcode and stock name texts side by side with the
 * matching MTP serial and stock name, plus a parent id and a short active flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_MTP_LISTESI
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string EK_BARKOD { get; set; }
        /// <summary>
        /// PARENT_ID is a non-nullable int here, unlike the nullable parent on the card entity, so
        /// a row with a null parent fails on load.
        /// </summary>
        public int PARENT_ID { get; set; }
        public string SERI_NO { get; set; }
        public string SERI_NO_MTP { get; set; }
        public string SERI_NO_TORSARO { get; set; }
        public string SERI_NO_URETICI { get; set; }
        /// <summary>
        /// Declared short, so its values must fit in the smallint range.
        /// </summary>
        public short TUP_AKTIFLIK { get; set; }
        public string TUP_STOK_ADI { get; set; }
        public string TUP_STOK_ADI_MTP { get; set; }
    }
}
