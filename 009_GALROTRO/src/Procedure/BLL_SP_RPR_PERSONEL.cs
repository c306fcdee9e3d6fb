/*
 * Runs the SP_RPR_PERSONEL stored procedure for a date range and a PERSONEL_ID, and maps each
 * returned row to SP_RPR_PERSONEL_Result through Entity Framework's raw SQL query.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.Procedure
{
    public class BLL_SP_RPR_PERSONEL
    {
        /// <summary>
        /// Each access builds a new DbContext from BaseRepository.conStr and hands back only its
        /// Database.
        /// </summary>
        private Database getDatabase
        {
            get
            {
                var context = new DbContext(BaseRepository.conStr);
                Database dbs = context.Database;
                return dbs;
            }
        }
        public BLL_SP_RPR_PERSONEL()
        {
            // Because the constructor calls conStrDoldur, it runs before any query can read
            // BaseRepository.conStr.
            BaseRepository.conStrDoldur();
        }
        public List<SP_RPR_PERSONEL_Result> PersonelRaporlariGetir(DateTime tarih1, DateTime tarih2, int personelID)
        {
            object[] parameters = new object[] {
            new SqlParameter("TARIH1",tarih1),
            new SqlParameter("TARIH2",tarih2),
            new SqlParameter("PERSONEL_ID",personelID)
            };
            // The procedure receives the values positionally in the order TARIH1, TARIH2,
            // PERSONEL_ID, and ToList runs the query at once.
            List<SP_RPR_PERSONEL_Result> result = getDatabase.SqlQuery<SP_RPR_PERSONEL_Result>("SP_RPR_PERSONEL @TARIH1, @TARIH2, @PERSONEL_ID", parameters).ToList();
            return result;
        }
    }
}
