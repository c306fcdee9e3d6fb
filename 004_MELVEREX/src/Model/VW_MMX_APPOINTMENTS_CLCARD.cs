/*
 * Entity Framework entity class mapping one row per instance. ID has no [Key] attribute but
 * becomes the key by naming convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;


namespace MELVEREX.Model
{
    public class VW_MMX_APPOINTMENTS_CLCARD
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }

        public int? APPOINTMENT_ID { get; set; }

        public int? CLCARD_ID { get; set; }

        [StringLength(201)]
        public string DEFINITION_ { get; set; }

        [StringLength(11)]
        public string SPECODE2 { get; set; }

        [StringLength(50)]
        public string Subject { get; set; }

        public int? ORDER_NR { get; set; }

        /// <summary>
        /// JsonData has no StringLength, so no length is validated, and the class does not parse
        /// the JSON it holds.
        /// </summary>
        public string JsonData { get; set; }

        public int? ResourceID { get; set; }
    }
}
