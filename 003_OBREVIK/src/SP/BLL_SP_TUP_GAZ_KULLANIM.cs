/*
 * Wraps two stored procedures. The gas usage procedure is driven by the caller's TUP_GAZ_KULLANIM
 * parameter object. The category procedure is called with a parameter object whose fields keep
 * their defaults. Both fill BaseRepository.conStr when it is empty, open a DbContext on it and
 * return the mapped rows as a list.
 */
using EntityFrameworkExtras.EF6;
using MELVEREX;
using MELVEREX.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace OBREVIK.SP
{
    public class BLL_SP_TUP_GAZ_KULLANIM
    {
        public List<ZEN_SP_TUP_GAZ_KULLANIM_Result> TgkListesi(SP.Parametre.TUP_GAZ_KULLANIM.Parametre parametre)
        {
            try
            {
                List<ZEN_SP_TUP_GAZ_KULLANIM_Result> list = new List<ZEN_SP_TUP_GAZ_KULLANIM_Result>();
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();

                DbContext context = new DbContext(BaseRepository.conStr);
                return context.Database.ExecuteStoredProcedure<ZEN_SP_TUP_GAZ_KULLANIM_Result>(parametre).ToList();

            }
            catch (Exception)
            {
                // Exceptions pass through unchanged.
                throw;
            }
        }

        public List<SP_LG_ITEMS_CATEGORY_RESULT> KategoriListesi()
        {
            try
            {
                // No field is set, so the procedure receives the parameter class's default values.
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
