/*
 * Two parameter classes hold the same single PRM_CLIENTREF but carry different SP_ATTR strings.
 * Which class a caller creates decides which attribute, and so which call, is used.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class CLEXTRE
    {
        [SP_ATTR("SP_#CLEKSTRE")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CLIENTREF { get; set; }
        }

        [SP_ATTR("SP_#CLEKSTRE_DETAYLI")]
        public class ParametreDetayli
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CLIENTREF { get; set; }
        }
    }
}
