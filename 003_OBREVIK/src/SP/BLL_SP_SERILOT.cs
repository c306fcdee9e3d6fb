/*
 * Runs the stored procedure bound to SERILOT.Parametre and hands back its rows as a list, checking
 * the shared connection string first.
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
    public class BLL_SP_SERILOT
    {
        public List<SP_LG_SERILOTN_Result> SeriLotListesi(SERILOT.Parametre parametre)
        {
            try
            {
                List<SP_LG_SERILOTN_Result> sonuc = new List<SP_LG_SERILOTN_Result>();
                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }

                DbContext db = new DbContext(BaseRepository.conStr);
                // The properties, PRM_STATE and PRM_SEARCH among them, are sent as procedure
                // parameters by name through their StoredProcedureParameter attributes; result
                // columns map onto SP_LG_SERILOTN_Result.
                sonuc = db.Database.ExecuteStoredProcedure<SP_LG_SERILOTN_Result>(parametre).ToList();

                return sonuc;
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
