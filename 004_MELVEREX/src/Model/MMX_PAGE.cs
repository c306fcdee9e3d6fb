/*
 * Entity row keyed by ID with three required bool flags, PAGE_CLASS, PAGE_COMPONENT, PAGE_NAME,
 * PAGE_FA_ICON and PAGE_ION_ICON strings, and nullable PAGE_ID and PARENT_PAGE_ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_PAGE
    {
        [Key]
        public int ID { get; set; }
        /// <summary>
        /// The three bool flags are non-nullable, so an unset flag reads as false.
        /// </summary>
        public bool IS_SEEN_MAIN_PAGE { get; set; }
        public bool IS_SPECIAL_PAGE { get; set; }
        public bool IS_VISIBILE { get; set; }
        public string PAGE_CLASS { get; set; }
        public string PAGE_COMPONENT { get; set; }
        public string PAGE_FA_ICON { get; set; }
        public int? PAGE_ID { get; set; }
        public string PAGE_ION_ICON { get; set; }
        public string PAGE_NAME { get; set; }
        /// <summary>
        /// PARENT_PAGE_ID is a plain nullable int, so nothing in the class checks that the page it
        /// names exists.
        /// </summary>
        public int? PARENT_PAGE_ID { get; set; }
    }
}
