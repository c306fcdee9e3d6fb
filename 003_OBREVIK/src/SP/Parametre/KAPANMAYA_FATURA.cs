/*
 * Single-parameter input for KapanmayanFaturalar. CARD_REF has no PRM_ prefix and is sent under
 * exactly that name.
 */
using EntityFrameworkExtras.EF6;
using System.Data;
using System.Data.SqlClient;

namespace OBREVIK.SP.Parametre
{
    public class KAPANMAYAN_FATURA
    {
        [SP_ATTR("SP_#KAPANMAYAN_FATURALAR")]
        public class Parametre
        {

            [StoredProcedureParameter(SqlDbType.Int)]
            public int CARD_REF { get; set; }

        }
    }
}
