/*
 * Holds StartDate, EndDate and PersonelId, sent under exactly those names.
 */
using EntityFrameworkExtras.EF6;
using System;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class ROTA
    {
        [SP_ATTR("SP_#ROTA_DURUM")]
        public class Parametre
        {
            /// <summary>
            /// default(DateTime) falls below the minimum of SQL datetime, so both dates must be set
            /// before the call.
            /// </summary>
            [StoredProcedureParameter(SqlDbType.DateTime)]
            public DateTime StartDate { get; set; }

            [StoredProcedureParameter(SqlDbType.DateTime)]
            public DateTime EndDate { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PersonelId { get; set; }
        }
    }
}
