/*
 * Row pairing a LisansID with a ModulID, with Miktar stored as a nullable double.
 */
namespace ELMETO
{
    using System;
    
    public partial class Tbl_LisansModul
    {
        public int ID { get; set; }
        public Nullable<int> LisansID { get; set; }
        public Nullable<int> ModulID { get; set; }
        public Nullable<double> Miktar { get; set; }
    }
}
