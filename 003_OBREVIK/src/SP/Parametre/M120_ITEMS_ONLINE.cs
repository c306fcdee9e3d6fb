/*
 * Carries sixteen inputs for a stored procedure call: five NVarChar strings, three VarChar strings
 * and eight ints. Each one is mapped by its property name with the SqlDbType from its attribute,
 * so renaming a property changes the parameter the procedure receives.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class M120_ITEMS_ONLINE
    {
        [SP_ATTR("SP_#M120_ONLINE_ITEMS")]
        public class Parametre
        {
            /// <summary>
            /// Unset string properties stay null rather than empty.
            /// </summary>
            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string PRM_ARANAN { get; set; }

            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string PRM_TUR { get; set; }

            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string PRM_KATEGORI { get; set; }

            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string PRM_SPECODE { get; set; }

            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string PRM_MARKA { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_MAINUNIT { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_STOCKREF { get; set; }

            /// <summary>
            /// A single VarChar string, not a table-valued parameter; like the next two properties,
            /// it goes out as non-Unicode text.
            /// </summary>
            [StoredProcedureParameter(SqlDbType.VarChar)]
            public string PRM_URUN_ID_LIST { get; set; }

            [StoredProcedureParameter(SqlDbType.VarChar)]
            public string PRM_YETKI_KODLARI { get; set; }

            [StoredProcedureParameter(SqlDbType.VarChar)]
            public string PRM_TUR_LIST { get; set; }

            /// <summary>
            /// An Int, not a bit, so any integer value passes through.
            /// </summary>
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_TUM_STOKLAR { get; set; }

            /// <summary>
            /// Unset PRM_SKIP and PRM_TAKE both go out as 0, since int properties default to 0.
            /// </summary>
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_SKIP { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_TAKE { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CARI_ID { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CLIENT_ID { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_BIRIM_EXTACCESSFLAGS { get; set; }
        }
    }
}
