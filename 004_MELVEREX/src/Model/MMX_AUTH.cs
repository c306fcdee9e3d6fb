/*
 * Holds a CULTURE code capped at 10, a nullable AUTH_ID and an AUTH_NAME capped at 50 under its
 * own ID, with no uniqueness rule on AUTH_ID.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class MMX_AUTH
    {
        public MMX_AUTH()
        {
        }
    
        public int ID { get; set; }
        [StringLength(10)]
        public string CULTURE { get; set; }
        public Nullable<int> AUTH_ID { get; set; }
        [StringLength(50)]
        public string AUTH_NAME { get; set; }
    }
}
