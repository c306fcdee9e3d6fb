/*
 * Record with an int ID, five strings and a nullable int CRM, holding values only.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class TBL_UYGULAMA
    {
        public int ID { get; set; }
        public string KOD { get; set; }
        public string ADI { get; set; }
        public string SOZLESME { get; set; }
        public string KLASOR { get; set; }
        public string REGEDIT_PATH { get; set; }
        /// <summary>
        /// CRM is null when unset, which stays distinct from 0.
        /// </summary>
        public Nullable<int> CRM { get; set; }
    }
}
