/*
 * Entity that maps only a LOGICALREF key supplied by the code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_ZENPOS_TERAZI_DOSYASI_EXCELI_HAZIRLA
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
    }
}
