/*
 * Runs the stored procedure behind SP_CLTOTFIL_Result for a Parametre.CLTOTFIL.Parametre object
 * the caller built and returns its rows as a list. The static connection string is loaded first if
 * it is empty, and the call goes through a new DbContext.
 */
using MELVEREX;
using MELVEREX.Entities;
using EntityFrameworkExtras.EF6;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.SP
{
    

    public class BLL_SP_CLTOTFIL
    {
        public List<SP_CLTOTFIL_Result> CariYillikRapor(Parametre.CLTOTFIL.Parametre parametre)
        {
            try
            {
                List<SP_CLTOTFIL_Result> sonuc = new List<SP_CLTOTFIL_Result>();

                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }

                var db = new System.Data.Entity.DbContext(BaseRepository.conStr);

                // A null PRM_CLCARD_SPECODE2 is replaced by "" on the caller's own object before
                // the call.
                if (parametre.PRM_CLCARD_SPECODE2 == null)
                {
                    parametre.PRM_CLCARD_SPECODE2 = "";
                }
                return db.Database.ExecuteStoredProcedure<SP_CLTOTFIL_Result>(parametre).ToList();
            }
            catch (System.Exception)
            {

                throw;
            }
        }

    }
}
