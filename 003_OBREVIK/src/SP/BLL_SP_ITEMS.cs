/*
 * Runs two stored procedures through EntityFrameworkExtras and returns their rows as lists.
 * StokListesi takes a caller-built ITEMS.Parametre, while KategoriListesi builds its own
 * CATEGORY.Parametre. Both call conStrDoldur when the static BaseRepository.conStr is empty, then
 * open a new DbContext on it.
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
    public class BLL_SP_ITEMS
    {
        public List<SP_LG_ITEMS_Result> StokListesi(ITEMS.Parametre parametre)
        {
            try
            {
                List<SP_LG_ITEMS_Result> listSonuc = new List<SP_LG_ITEMS_Result>();
                // Only an exactly empty conStr leads to conStrDoldur. Under string ==, a null
                // value is not equal to string.Empty, so null goes straight to the DbContext
                // constructor.
                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }

                DbContext db = new DbContext(BaseRepository.conStr);
                listSonuc = db.Database.ExecuteStoredProcedure<SP_LG_ITEMS_Result>(parametre).ToList();

                return listSonuc;
            }
            catch (Exception)
            {

                throw;
            }

        }


        public List<SP_LG_ITEMS_CATEGORY_RESULT> KategoriListesi()
        {
            try
            {
                // No property is set, so the object is sent with its defaults: 0 for both ints and
                // null for PRM_ARANAN.
                CATEGORY.Parametre parametre = new CATEGORY.Parametre();
                List<SP_LG_ITEMS_CATEGORY_RESULT> listSonuc = new List<SP_LG_ITEMS_CATEGORY_RESULT>();
                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }

                DbContext db = new DbContext(BaseRepository.conStr);
                listSonuc = db.Database.ExecuteStoredProcedure<SP_LG_ITEMS_CATEGORY_RESULT>(parametre).ToList();

                return listSonuc;
            }
            catch (Exception)
            {

                throw;
            }

        }
    }
}
