/*
 * Holds the parameters for the stored procedure that returns a client's page permissions, keyed by
 * client id and an optional client group id.
 */
using EntityFrameworkExtras.EF6;
using System.Data;
using System.Data.SqlClient;

namespace OBREVIK.SP.Parametre
{
    public class PAGE_AUTH
    {
        [StoredProcedure("SP_MMX_CLIENT_PAGE_AUTH")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_MMX_CLIENT_ID { get; set; }
            /// <summary>
            /// Nullable, so the group id may be left unset.
            /// </summary>
            [StoredProcedureParameter(SqlDbType.Int)]
            public int? PRM_MMX_CLIENT_GROUP_ID { get; set; }
        };
    }
}
