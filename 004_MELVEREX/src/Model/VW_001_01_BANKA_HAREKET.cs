/*
 * Holds one row in which LOGICALREF and the six double columns, BORC_TL through ALACAK_EUR,
 * together form a composite key in Column order 0 to 6. DURUM is the only text field without a
 * StringLength limit.
 */
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


 
namespace MELVEREX.Model
{
    public class VW_001_01_BANKA_HAREKET 
    {
        [Key, Column(Order=0), DatabaseGenerated(DatabaseGeneratedOption.None)] 
        public Int32 LOGICALREF { get; set; }
 		  
 		
 		[StringLength(7)] 
        public string CODE { get; set; }
 		  
 		
 		
        public Int32 BANKA_ID { get; set; }
 		  
 		
 		[StringLength(51)] 
        public string DEFINITION_ { get; set; }
 		  
 		
 		
        public DateTime? DATE_ { get; set; }
 		  
 		
 		[StringLength(17)] 
        public string TRANNO { get; set; }
 		  
 		
 		[StringLength(29)] 
        public string ISLEM_TURU { get; set; }
 		  
 		
 		[StringLength(17)] 
        public string HESAP_KODU { get; set; }
 		  
 		
 		[StringLength(201)] 
        public string LINEEXP { get; set; }
 		  
 		
 		/// <summary>
 		/// These doubles are parts of the key, so two rows that share a LOGICALREF stay distinct
 		/// only if at least one of the six values differs. They are non-nullable, so each row must
 		/// supply all six.
 		/// </summary>
 		[Key, Column(Order=1)] 
        public double BORC_TL { get; set; }
 		  
        [Key, Column(Order=2)] 
        public double ALACAK_TL { get; set; }
 		  
        [Key, Column(Order=3)] 
        public double BORC_USD { get; set; }
 		  
        [Key, Column(Order=4)] 
        public double ALACAK_USD { get; set; }
 		  
        [Key, Column(Order=5)] 
        public double BORC_EUR { get; set; }
 		  
        [Key, Column(Order=6)] 
        public double ALACAK_EUR { get; set; }
 		  
 		
 		
        public string DURUM { get; set; }
 		  
 	}
}
