/*
 * Fetches, as a list, the rows of the stored procedure tied to KAPANMAYAN_FATURA.Parametre, which
 * carries a single CARD_REF. Each call opens a new DbContext over the shared static connection
 * string.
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
    public class BLL_SP_KAPANMAYAN_FATURALAR
    {
        public List<SP_KAPANMAYAN_FATURALAR_Result> KapanmayanFaturalar(KAPANMAYAN_FATURA.Parametre parametre)
        {
            try
            {
                List<SP_KAPANMAYAN_FATURALAR_Result> sonuc = new List<SP_KAPANMAYAN_FATURALAR_Result>();
                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }
                DbContext db = new DbContext(BaseRepository.conStr);
                sonuc = db.Database.ExecuteStoredProcedure<SP_KAPANMAYAN_FATURALAR_Result>(parametre).ToList();
                return sonuc;
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so callers see the exception raised
                // by conStrDoldur, the DbContext or the procedure.
                throw;
            }
        }
    }
}
