/*
 * Describes the inputs of the procedure that KategoriListesi runs. Each property becomes a
 * parameter named after it, with the SqlDbType given in its attribute.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class CATEGORY
    {
        [SP_ATTR("SP_#LG_M120_ITEMS_CATEGORY")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CARI_ID { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_MMX_CLIENT_ID { get; set; }

            [StoredProcedureParameter(SqlDbType.VarChar)]
            public string PRM_ARANAN { get; set; }
        }
    }
}
