/*
 * Returns the rows of the stored procedure bound to UNITSETL.Parametre as a list. It follows the
 * same order of steps as BirimSetListesi: check the shared connection string, open a DbContext,
 * run the procedure, then read the rows.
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
    public class BLL_SP_UNITSETL
    {
        public List<SP_001_LG_UNITSETL_Result> BirimSetDetayListesi(UNITSETL.Parametre parametre)
        {
            try
            {
                List<SP_001_LG_UNITSETL_Result> sonuc = new List<SP_001_LG_UNITSETL_Result>();
                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }

                DbContext db = new DbContext(BaseRepository.conStr);
                sonuc = db.Database.ExecuteStoredProcedure<SP_001_LG_UNITSETL_Result>(parametre).ToList();
                return sonuc;
            }
            catch (Exception)
            {

                // Rethrows unchanged, with the stack trace intact.
                throw;
            }
        }
    }
}
