/*
 * Exposes the stored procedures for product characteristics and variants. Each method takes a
 * parameter object built by the caller and returns the mapped rows as a list. The methods share no
 * state of their own: each fills BaseRepository.conStr if it is empty, opens its own DbContext and
 * lets any exception rise unchanged.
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
    public class BLL_SP_VARIANT
    {
        public List<SP_LG_CHARASGN_Result> UrunOzellikleri(SP.Parametre.CHARASSGN.Parametre parametre)
        {
            //kullanicidan alinan itemref ile o kategoride ki ozellikleri gosterir
            try
            {
                List<SP_LG_CHARASGN_Result> list = new List<SP_LG_CHARASGN_Result>();
                // The connection value is filled by whichever call first finds it empty.
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();

                DbContext context = new DbContext(BaseRepository.conStr);
                return context.Database.ExecuteStoredProcedure<SP_LG_CHARASGN_Result>(parametre).ToList();

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns rows mapped to SP_LG_CHARCODE_Result from the procedure that the CHARCODE
        /// parameter type selects.
        /// </summary>
        public List<SP_LG_CHARCODE_Result> KategoriOzellikleri(SP.Parametre.CHARCODE.Parametre parametre)
        {
            //parenı olan karakteristigi getirir
            try
            {
                List<SP_LG_CHARCODE_Result> list = new List<SP_LG_CHARCODE_Result>();
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();

                DbContext context = new DbContext(BaseRepository.conStr);
                return context.Database.ExecuteStoredProcedure<SP_LG_CHARCODE_Result>(parametre).ToList();

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the procedure that the CHARVAL parameter type selects and maps its rows to
        /// SP_LG_CHARVAL_Result.
        /// </summary>
        public List<SP_LG_CHARVAL_Result> KategoriOzellikDetaylari(SP.Parametre.CHARVAL.Parametre parametre)
        {
            try
            {
                List<SP_LG_CHARVAL_Result> list = new List<SP_LG_CHARVAL_Result>();
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();

                DbContext context = new DbContext(BaseRepository.conStr);
                return context.Database.ExecuteStoredProcedure<SP_LG_CHARVAL_Result>(parametre).ToList();

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Follows the same pattern for variants: the VARIANT parameter object selects and feeds
        /// the procedure, and each row is mapped to SP_LG_VARIANT_Result.
        /// </summary>
        public List<SP_LG_VARIANT_Result> UrunVaryantlari(SP.Parametre.VARIANT.Parametre parametre)
        {
            try
            {
                List<SP_LG_VARIANT_Result> list = new List<SP_LG_VARIANT_Result>();
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();

                DbContext context = new DbContext(BaseRepository.conStr);
                return context.Database.ExecuteStoredProcedure<SP_LG_VARIANT_Result>(parametre).ToList();

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the characteristic assignments of variants as SP_LG_VARIANT_CHARASGN_Result
        /// rows, from the procedure tied to the VARIANT_CHARASSGN parameter type.
        /// </summary>
        public List<SP_LG_VARIANT_CHARASGN_Result> UrunVaryantOzellikleri(SP.Parametre.VARIANT_CHARASSGN.Parametre parametre)
        {
            try
            {
                List<SP_LG_VARIANT_CHARASGN_Result> list = new List<SP_LG_VARIANT_CHARASGN_Result>();
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();

                DbContext context = new DbContext(BaseRepository.conStr);
                // ToList runs the query immediately, so all rows are read before the method
                // returns.
                return context.Database.ExecuteStoredProcedure<SP_LG_VARIANT_CHARASGN_Result>(parametre).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
