/*
 * Holds one calendar appointment with start and end, an all-day flag, subject, location, status,
 * label, resource references and free-text info fields.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class MMX_APPOINTMENTS
    {
        public MMX_APPOINTMENTS()
        {
        }
    
        public int ID { get; set; }
        public Nullable<int> Type { get; set; }
        /// <summary>
        /// smalldatetime stores values to the minute and only from 1900-01-01 through 2079-06-06,
        /// so seconds are rounded away and dates outside that range fail when saved.
        /// </summary>
        [Column(TypeName="smalldatetime")]
        public Nullable<System.DateTime> StartDate { get; set; }
        [Column(TypeName="smalldatetime")]
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<bool> AllDay { get; set; }
        /// <summary>
        /// Subject and Location are each capped at 50 characters.
        /// </summary>
        [StringLength(50)]
        public string Subject { get; set; }
        [StringLength(50)]
        public string Location { get; set; }
        public string Description { get; set; }
        public Nullable<int> Status { get; set; }
        public Nullable<int> Label { get; set; }
        /// <summary>
        /// A single nullable ResourceID sits beside the unbounded ResourceIDs string; nothing here
        /// keeps the two consistent.
        /// </summary>
        public Nullable<int> ResourceID { get; set; }
        public string ResourceIDs { get; set; }
        public string ReminderInfo { get; set; }
        public string RecurrenceInfo { get; set; }
        public string CustomField1 { get; set; }
        public string JsonData { get; set; }
    }
}
