/*
 * Describes a scheduling resource with a required name, a colour value, image bytes and a custom
 * text field.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class MMX_APPOINTMENTS_RESOURCES
    {
        public MMX_APPOINTMENTS_RESOURCES()
        {
        }
    
        public int ID { get; set; }
        /// <summary>
        /// ResourceID is a non-nullable int separate from ID, so it stays 0 unless assigned.
        /// </summary>
        public int ResourceID { get; set; }
        /// <summary>
        /// [Required] rejects null, empty and whitespace-only names, and [StringLength] caps the
        /// name at 50.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string ResourceName { get; set; }
        public Nullable<int> Color { get; set; }
        /// <summary>
        /// Maps the byte array to the SQL Server image type.
        /// </summary>
        [Column(TypeName="image")]
        public byte[] Image { get; set; }
        public string CustomField1 { get; set; }
    }
}
