/*
 * Three int parameters for a stored procedure call, sent by property name. Any left unset goes out
 * as 0, since an int cannot hold null.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class TUP_GAZ_KULLANIM
    {
        [SP_ATTR("ZEN_SP_#TUP_GAZ_KULLANIM")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_LIST_TYPE { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CLIENT_ID { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_TUP_STOK_ID { get; set; }
        }
    }
}
