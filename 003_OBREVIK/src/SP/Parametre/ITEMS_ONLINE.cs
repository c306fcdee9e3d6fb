/*
 * Carries nine inputs, three NVarChar strings and six ints, for the stored procedure call tagged
 * by SP_ATTR. Each property is sent under its own name with the SqlDbType from its attribute.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class ITEMS_ONLINE
    {
        [SP_ATTR("SP_#ONLINE_ITEMS")]
        public class Parametre
        {
            /// <summary>
            /// Strings left unset stay null, while unset int properties default to 0.
            /// </summary>
            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string PRM_ARANAN { get; set; }

            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string PRM_TUR { get; set; }

            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string PRM_KATEGORI { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_MAINUNIT { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_STOCKREF { get; set; }

            /// <summary>
            /// PRM_SKIP and PRM_TAKE are plain ints sent as given; if unset, both go out as 0.
            /// </summary>
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_SKIP { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_TAKE { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_DEPO { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_KATEGORI_ID { get; set; }
        }
    }
}
