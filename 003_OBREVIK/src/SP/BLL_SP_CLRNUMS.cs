/*
 * Runs the stored procedure behind SP_LG_CLRNUMS_Result for a Parametre.CLRNUMS.Parametre object
 * the caller built and returns its rows. The shared connection string is loaded first when empty,
 * and a fresh DbContext carries the call.
 */
using MELVEREX;
using MELVEREX.Entities;
using EntityFrameworkExtras.EF6;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.SP
{
    

    public class BLL_SP_CLRNUMS
    {
        public List<SP_LG_CLRNUMS_Result> CariRiskLimitleri(Parametre.CLRNUMS.Parametre parametre)
        {
            try
            {
                List<SP_LG_CLRNUMS_Result> sonuc = new List<SP_LG_CLRNUMS_Result>();

                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }

                var db = new System.Data.Entity.DbContext(BaseRepository.conStr);
                return db.Database.ExecuteStoredProcedure<SP_LG_CLRNUMS_Result>(parametre).ToList();
            }
            catch (System.Exception)
            {

                throw;
            }

        }
    }
}
