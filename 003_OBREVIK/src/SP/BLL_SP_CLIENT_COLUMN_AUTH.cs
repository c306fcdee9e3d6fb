/*
 * Returns the rows of the column-authorisation stored procedure for a
 * Parametre.COLUMN_AUTH.Parametre object the caller built. It loads the static connection string
 * first if it is still empty and runs the call on a new DbContext; the parameter object is passed
 * through unchanged and errors reach the caller.
 */
using MELVEREX;
using MELVEREX.Entities;
using EntityFrameworkExtras.EF6;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.SP
{
    

    public class BLL_SP_CLIENT_COLUMN_AUTH
    {
        public List<SP_MMX_CLIENT_COLUMN_AUTH_Result> SutunYetkiListesi(Parametre.COLUMN_AUTH.Parametre parametre)
        {
            try
            {
                List<SP_MMX_CLIENT_COLUMN_AUTH_Result> liste = new List<SP_MMX_CLIENT_COLUMN_AUTH_Result>();

                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }

                var db = new System.Data.Entity.DbContext(BaseRepository.conStr);

                return db.Database.ExecuteStoredProcedure<SP_MMX_CLIENT_COLUMN_AUTH_Result>(parametre).ToList();



            }
            catch (System.Exception)
            {

                throw;
            }
        }
    }

}
