/*
 * Links an APPOINTMENT_ID to a CLCARD_ID with an ORDER_NR. All three are nullable, and nothing
 * here makes ORDER_NR unique per appointment.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class MMX_APPOINTMENTS_CLCARD
    {
        public MMX_APPOINTMENTS_CLCARD()
        {
        }
    
        public int ID { get; set; }
        public Nullable<int> APPOINTMENT_ID { get; set; }
        public Nullable<int> CLCARD_ID { get; set; }
        public Nullable<int> ORDER_NR { get; set; }
    }
}
