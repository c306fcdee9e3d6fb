/*
 * Runs the route-status stored procedure for a Parametre.ROTA.Parametre object the caller built
 * and returns its SP_001_01_ROTA_DURUM_Result rows. The static connection string is loaded first
 * if it is empty, and the call goes through a new DbContext.
 */
using MELVEREX;
using MELVEREX.Entities;
using EntityFrameworkExtras.EF6;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.SP
{
    

    public class BLL_SP_ROTA_DURUM
    {
        public List<SP_001_01_ROTA_DURUM_Result> RotaDurumListesi(Parametre.ROTA.Parametre parametre)
        {
            try
            {
                List<SP_001_01_ROTA_DURUM_Result> liste = new List<SP_001_01_ROTA_DURUM_Result>();

                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }

                var db = new System.Data.Entity.DbContext(BaseRepository.conStr);

                return db.Database.ExecuteStoredProcedure<SP_001_01_ROTA_DURUM_Result>(parametre).ToList();


            }
            catch (System.Exception)
            {

                throw;
            }
        }
    }
    

}
