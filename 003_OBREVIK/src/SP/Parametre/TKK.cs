/*
 * Two int parameters for the call tagged by SP_ATTR. Property names become parameter names, so
 * renaming a property changes what the procedure receives.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class TKK
    {
        [SP_ATTR("ZEN_SP_#TUP_KIMLIK_KARTI")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_LIST_TYPE { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CLIENT_ID { get; set; }
        }
    }
}
