/*
 * Finds the first VW_001_MMX_CLIENT row that matches both SLSMAN_USERNAME and SLSMAN_PASSWORD, or
 * returns null.
 */
using System.Linq;
using MELVEREX.Model;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_MMX_CLIENT : BllBaseAbstract<VW_001_MMX_CLIENT>
    {
        public VW_001_MMX_CLIENT KullaniciGetir(string kullaniciAdi, string sifre)
        {
            var gelen = GetAll(a => a.SLSMAN_USERNAME == kullaniciAdi && a.SLSMAN_PASSWORD == sifre).FirstOrDefault();
            if (gelen != null)
            {
                // Both credential fields are blanked on the returned object before it goes back to
                // the caller.
                gelen.SLSMAN_PASSWORD = "";
                gelen.SLSMAN_USERNAME = "";
            }
            return gelen;
        }
    }
}
