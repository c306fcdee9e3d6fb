/*
 * Defines the price-list procedure parameters: list type, client, active flag and search text. The
 * procedure name holds a "#" placeholder, which SP_ATTR replaces with a company-period value when
 * the attribute is built.
 */
using EntityFrameworkExtras.EF6;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace OBREVIK.SP.Parametre
{
    public class PRCLIST
    {
        [SP_ATTR("SP_#LG_PRCLIST")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_LIST_TYPE { get; set; }
            [StoredProcedureParameter(SqlDbType.Int)]
            public int PRM_CLIENT_ID { get; set; }
            [StoredProcedureParameter(SqlDbType.SmallInt)]
            public short PRM_ACTIVE { get; set; }
            [StoredProcedureParameter(SqlDbType.NVarChar)]
            public string PRM_SEARCH { get; set; }
        };
    }
    public class SP_ATTR : StoredProcedureAttribute
    {
        /// <summary>
        /// The value comes from the session's firma_donem key when a request and session exist, and
        /// otherwise from BaseRepository._firmaDonem. It is resolved when the attribute is read by
        /// reflection.
        /// </summary>
        public SP_ATTR(string name) : base(name.Replace("#", System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Session != null && System.Web.HttpContext.Current.Session["firma_donem"] != null ? System.Web.HttpContext.Current.Session["firma_donem"].ToString() : MELVEREX.BaseRepository._firmaDonem)) { }
    }
}
