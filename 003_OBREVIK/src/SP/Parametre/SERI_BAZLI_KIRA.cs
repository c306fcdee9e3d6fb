/*
 * Seven inputs without PRM_ prefixes: two DateTime values, an NVarChar and a VarChar string, two
 * SmallInt values and an int. Each goes to the procedure under its property name.
 */
using EntityFrameworkExtras.EF6;
using System;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class SERI_BAZLI_KIRA
    {
        [SP_ATTR("ZEN_SP_#SERI_BAZLI_KIRA")]
        public class Parametre
        {
            /// <summary>
            /// Both dates must be set, because default(DateTime) lies below the minimum of SQL
            /// datetime.
            /// </summary>
            [StoredProcedureParameter(SqlDbType.DateTime)]
            public DateTime TARIH1 { get; set; }

            [StoredProcedureParameter(SqlDbType.DateTime)]
            public DateTime TARIH2 { get; set; }

            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string ARANAN { get; set; }

            [StoredProcedureParameter(SqlDbType.SmallInt)]
            public short DETAYLI { get; set; }

            [StoredProcedureParameter(SqlDbType.SmallInt)]
            public short ODENEN_DAHIL { get; set; }

            [StoredProcedureParameter(SqlDbType.VarChar)]
            public string CARI_KOD { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int CARI_ID { get; set; }
        }
    }
}
