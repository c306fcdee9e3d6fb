/*
 * Input object for the procedure call in StokListesi: two ints, a SmallInt and an NVarChar search
 * string, each sent under its property name.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class ITEMS
    {
        [SP_ATTR("SP_#LG_ITEMS")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_LIST_TYPE { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CLIENT_ID { get; set; }

            /// <summary>
            /// short keeps PRM_ACTIVE within the SmallInt range.
            /// </summary>
            [StoredProcedureParameter(SqlDbType.SmallInt)]
            public short PRM_ACTIVE { get; set; }

            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string PRM_SEARCH { get; set; }
        }
    }
}
