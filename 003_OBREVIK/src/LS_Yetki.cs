using System.Collections.Generic;
using MELVEREX.Entities;

namespace OBREVIK
{
    /// <summary>
    /// Kullanıcının yetkili olduğu sayfalar ve sütunlar (BLL_MMX_CLIENT.YetkiliSayfalar).
    /// </summary>
    public class LS_Yetki
    {
        public List<SP_MMX_CLIENT_PAGE_AUTH_Result> YetkiliSayfalar { get; set; }
        /// <summary>
        /// Column rights come separately from page rights, each as stored-procedure result rows.
        /// </summary>
        public List<SP_MMX_CLIENT_COLUMN_AUTH_Result> YetkiliAlanlar { get; set; }
    }
}
