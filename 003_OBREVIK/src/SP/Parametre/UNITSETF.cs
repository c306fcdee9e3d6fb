/*
 * Input object for BirimSetListesi, carrying PRM_LIST_TYPE and PRM_CLIENT_ID as Int parameters
 * named after the properties.
 */
using EntityFrameworkExtras.EF6;
using System.Data.SqlClient;
using System.Data;

namespace OBREVIK.SP.Parametre
{
    public class UNITSETF
    {
        [SP_ATTR("SP_#UNITSETF")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_LIST_TYPE { get; set; }

            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CLIENT_ID { get; set; }
        }
    }
}
