/*
 * Input object that the ITEMS_WAREHOUSE method of BLL_SP_ITEMS_WAREHOUSE passes to
 * ExecuteStoredProcedure. Its four properties become procedure parameters by name.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class ITEMS_WAREHOUSE
    {
        [SP_ATTR("SP_#LG_ITEMS_WAREHOUSE")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_ITEM_LOGICAL_REF { get; set; }

            /// <summary>
            /// short, matching SmallInt, so values above 32767 do not fit.
            /// </summary>
            [StoredProcedureParameter(SqlDbType.SmallInt)]
            public short PRM_WAREHOUSE_NR { get; set; }

            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string PRM_ARANAN { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_KATEGORI_ID { get; set; }
        }
    }
}
