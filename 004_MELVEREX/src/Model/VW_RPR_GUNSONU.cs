/*
 * Maps rows with an operation type text, an amount, and a salesman name and id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_RPR_GUNSONU
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string ISLEM_TIPI { get; set; }
        /// <summary>
        /// Unlike the double amounts elsewhere, this is a nullable decimal, so totals keep exact
        /// decimal values and a missing amount is null.
        /// </summary>
        public decimal? ISLEM_TUTARI { get; set; }
        public string SATIS_ELEMAN_ADI { get; set; }
        public int SATIS_ELEMAN_ID { get; set; }
    }
}
