/*
 * Entity row recording a nullable date against a nullable LisansID.
 */
namespace ELMETO
{
    using System;
    
    public partial class Tbl_LisansHareket
    {
        public int ID { get; set; }
        public Nullable<int> LisansID { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
    }
}
