/*
 * Flat row of page metadata, permission flags and spare fields, with no logic.
 */
namespace MELVEREX.Entities
{
    public class SP_MMX_CLIENT_PAGE_AUTH_Result
    {
        public int? CLIENT_GROUP_ID { get; set; }
        public int CLIENT_ID { get; set; }
        public string CULTURE { get; set; }
        /// <summary>
        /// The six C_ flags are bool?, so null is a third state distinct from false; test it
        /// explicitly, for example with == true, rather than casting.
        /// </summary>
        public bool? C_ACCESS { get; set; }
        public bool? C_ADD { get; set; }
        public bool? C_ADMIN_CONFIRM { get; set; }
        public bool? C_DELETE { get; set; }
        public bool? C_LIST { get; set; }
        public bool? C_UPDATE { get; set; }
        /// <summary>
        /// These three plain bool fields, unlike the nullable flags, default to false.
        /// </summary>
        public bool IS_SEEN_MAIN_PAGE { get; set; }
        public bool IS_SPECIAL_PAGE { get; set; }
        public bool IS_VISIBILE { get; set; }
        public string OZEL_ALAN1 { get; set; }
        public bool? OZEL_ALAN2 { get; set; }
        public double? OZEL_ALAN3 { get; set; }
        public string PAGE_CLASS { get; set; }
        public string PAGE_COMPONENT { get; set; }
        public string PAGE_FA_ICON { get; set; }
        public int? PAGE_ID { get; set; }
        public string PAGE_ION_ICON { get; set; }
        public string PAGE_NAME { get; set; }
        /// <summary>
        /// Nullable, as is PAGE_ID, so a missing value reads null rather than 0.
        /// </summary>
        public int? PARENT_PAGE_ID { get; set; }
    }
}
