/*
 * Parameter object tagged by SP_ATTR. When it is passed to ExecuteStoredProcedure, its two int
 * properties go out as parameters named after them.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class CHARASSGN
    {
        [SP_ATTR("SP_#LG_CHARASGN")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_LIST_TYPE { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CLIENT_ID { get; set; }

        }
    }
}
