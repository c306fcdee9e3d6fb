/*
 * Returns the rows of the stored procedure bound to PRCLIST.Parametre as a list, read through a
 * DbContext built on BaseRepository.conStr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Entities;
using EntityFramework.Utilities;
using System.Data.Entity;
using EntityFrameworkExtras.EF6;
using OBREVIK.SP.Parametre;

namespace OBREVIK.SP
{
    public class BLL_SP_PRCLIST
    {
        public List<SP_LG_PRCLIST_Result> StokFiyatListesi(PRCLIST.Parametre parametre)
        {
            try
            {
                List<SP_LG_PRCLIST_Result> listSonuc = new List<SP_LG_PRCLIST_Result>();
                // conStrDoldur runs only while conStr equals string.Empty; the field is static, so
                // every other class here that reads it shares its value.
                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }

                DbContext db = new DbContext(BaseRepository.conStr);
                listSonuc = db.Database.ExecuteStoredProcedure<SP_LG_PRCLIST_Result>(parametre).ToList();

                return listSonuc;
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
