/*
 * Holds one row keyed by LOGICALREF with three 51-character text fields, a 6-character CURCODE and
 * two nullable doubles, BAKIYE and BAKIYE_BLOKE.
 */
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


 
namespace MELVEREX.Model
{
    public class VW_001_01_BANKA_DURUM 
    {
        /// <summary>
        /// The key is not database-generated, so LOGICALREF must come with each row.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)] 
        public Int32 LOGICALREF { get; set; }
 		  
 		
 		
 		[StringLength(51)] 
        public string DEFINITION_ { get; set; }
 		  
 		
 		[StringLength(51)] 
        public string BANKA { get; set; }
 		  
 		
 		[StringLength(51)] 
        public string IBAN { get; set; }
 		  
 		
 		[StringLength(6)] 
        public string CURCODE { get; set; }
 		  
 		
 		
        public double? BAKIYE { get; set; }
 		  
        public double? BAKIYE_BLOKE { get; set; }
 		  
 		
 		
 	}
}
