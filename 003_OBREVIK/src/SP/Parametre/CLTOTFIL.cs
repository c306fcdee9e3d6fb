/*
 * Pairs PRM_CLIENT_REF, an int, with PRM_CLCARD_SPECODE2, a VarChar. Being non-Unicode, the
 * VarChar may lose characters outside the database code page.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class CLTOTFIL
    {
        [SP_ATTR("SP_#CLTOTFIL")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CLCARD_REF { get; set; }

            [StoredProcedureParameter(SqlDbType.VarChar)]
            public string PRM_CLCARD_SPECODE2 { get; set; }
        }
    }
}
