/*
 * Runs the brand stored procedure described by the caller's parameter object and returns its rows
 * as SP_LG_MARKS_Result items. BaseRepository.conStr is filled first if it is still empty.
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
    public class BLL_SP_MARK
    {
        public List<SP_LG_MARKS_Result> MarkaListesi(SP.Parametre.MARK.Parametre parametre)
        {
            try
            {
                List<SP_LG_MARKS_Result> list = new List<SP_LG_MARKS_Result>();
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();
                DbContext context = new DbContext(BaseRepository.conStr);
                return context.Database.ExecuteStoredProcedure<SP_LG_MARKS_Result>(parametre).ToList();

            }
            catch (Exception)
            {
                // Failures reach the caller unchanged.
                throw;
            }
        }
    }
}
