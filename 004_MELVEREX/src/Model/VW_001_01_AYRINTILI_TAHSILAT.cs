/*
 * Entity keyed by a non-generated LOGICALREF with required CARI_ID and SALESMANREF integers and
 * CARI_KODU and CARI_UNVAN strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_AYRINTILI_TAHSILAT
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CARI_ID { get; set; }
        public string CARI_KODU { get; set; }
        public string CARI_UNVAN { get; set; }
        public int SALESMANREF { get; set; }
    }
}
