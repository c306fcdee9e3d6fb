/*
 * Maps the view to an Entity Framework entity keyed by LOGICALREF, with the serial number fields
 * and TUP_STOK_ADI as text columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_KIMLIK_KARTI_SON_HAREKET_KAYITLARI_ILE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string SERI_NO { get; set; }
        public string SERI_NO_URETICI { get; set; }
        public string TUP_STOK_ADI { get; set; }
    }
}
