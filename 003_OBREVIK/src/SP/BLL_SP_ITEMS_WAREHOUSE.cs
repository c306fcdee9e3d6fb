/*
 * Runs the stored procedure bound to ITEMS_WAREHOUSE.Parametre on a new DbContext over the static
 * BaseRepository.conStr, calling conStrDoldur first when that string is empty, and returns the
 * rows ordered by CODE.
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
    public class BLL_SP_ITEMS_WAREHOUSE
    {
        public List<SP_LG_ITEMS_WAREHOUSE_Result> ITEMS_WAREHOUSE(ITEMS_WAREHOUSE.Parametre parametre)
        {
            try
            {
                List<SP_LG_ITEMS_WAREHOUSE_Result> listSonuc = new List<SP_LG_ITEMS_WAREHOUSE_Result>();
                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }


                DbContext db = new DbContext(BaseRepository.conStr);
                // OrderBy works on the IEnumerable that ExecuteStoredProcedure returns, so it
                // sorts in memory after the rows are read; it is stable, so rows with equal CODE
                // keep the procedure's order.
                listSonuc = db.Database.ExecuteStoredProcedure<SP_LG_ITEMS_WAREHOUSE_Result>(parametre).OrderBy(x=>x.CODE).ToList();

                return  listSonuc;
            }
            catch (Exception)
            {

                throw;
            }
        }

    }
}
