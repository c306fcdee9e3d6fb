/*
 * Input object for StokBirimListesi: two ints and a SmallInt PRM_ACTIVE, each sent by property
 * name. The SmallInt needs a short, which caps it at 32767.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class ITMUNITA
    {
        [SP_ATTR("SP_#LG_ITMUNITA")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_LIST_TYPE { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CLIENT_ID { get; set; }

            [StoredProcedureParameter(SqlDbType.SmallInt)]
            public short PRM_ACTIVE { get; set; }
        }
    }
}
