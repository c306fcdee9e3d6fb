/*
 * Runs two stored procedures through EntityFrameworkExtras and returns their rows as lists. The
 * first takes a parameter object from the caller. The second builds a category parameter object
 * with no fields set. Before opening a DbContext on BaseRepository.conStr, each method makes sure
 * that value has been filled.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using EntityFrameworkExtras.EF6;
using MELVEREX;
using MELVEREX.Entities;
using OBREVIK;
using MELVEREX.Model;

namespace OBREVIK.SP
{ 
    public class BLL_SP_ITEMS_ONLINE
    {
        public List<SP_001_01_ONLINE_ITEMS_Result> StokListesiOnline(SP.Parametre.ITEMS_ONLINE.Parametre parametre)
        {
            try
            {
                List<SP_001_01_ONLINE_ITEMS_Result> list = new List<SP_001_01_ONLINE_ITEMS_Result>();
                // conStrDoldur runs only while conStr is still empty, so later calls reuse the
                // value already stored.
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();

                DbContext context = new DbContext(BaseRepository.conStr);
                // The parameter object's type picks the stored procedure, and each result row is
                // mapped to SP_001_01_ONLINE_ITEMS_Result.
                return context.Database.ExecuteStoredProcedure<SP_001_01_ONLINE_ITEMS_Result>(parametre).ToList();

            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, and nothing is logged here.
                throw;
            }
        }

        public List<SP_LG_ITEMS_CATEGORY_RESULT> KategoriListesi()
        {
            try
            {
                SP.Parametre.CATEGORY.Parametre parametre =new SP.Parametre.CATEGORY.Parametre();

                List<SP_LG_ITEMS_CATEGORY_RESULT> list = new List<SP_LG_ITEMS_CATEGORY_RESULT>();
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();
                DbContext context = new DbContext(BaseRepository.conStr);
                return context.Database.ExecuteStoredProcedure<SP_LG_ITEMS_CATEGORY_RESULT>(parametre).ToList();

            }
            catch (Exception)
            {
                throw;
            }

        }
    }
}
