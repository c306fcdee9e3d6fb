/*
 * Declares parameter classes for three stored procedures that update item, price-list and
 * account-card records. Each procedure class has one property, a list of row objects sent as a SQL
 * user-defined table type. Each row class supplies a single integer logical reference column. A
 * caller fills the list with the references to process and runs the procedure through
 * EntityFrameworkExtras.
 */
using EntityFrameworkExtras.EF6;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace OBREVIK.DorsaRel
{
    public class Entities
    {
        [StoredProcedure("SP_LG_ITEMS_UPDATE")]
        public class Parametre
        {
            [StoredProcedureParameter(SqlDbType.Udt)]
            public List<TYP_ITEMS_ID_LIST> TYP_ITEMS_ID_LIST { get; set; }

        }

        [StoredProcedure("SP_LG_PRCLIST_UPDATE")]
        public class ParametreStokFiyat
        {
            [StoredProcedureParameter(SqlDbType.Udt)]
            public List<TYP_PRCLIST_ID_LIST> TYP_PRCLIST_ID_LIST { get; set; }
        }

        [StoredProcedure("SP_LG_CLCARD_UPDATE")]
        public class ParametreCariKart
        {
            [StoredProcedureParameter(SqlDbType.Udt)]
            public List<TYP_CLCARD_ID_LIST> TYP_CLCARD_ID_LIST { get; set; }
        }



        /// <summary>
        /// Row type for the item list; the attribute name must match the table type defined in the
        /// database.
        /// </summary>
        [UserDefinedTableType("TYP_ITEMS_ID_LIST")]
        public class TYP_ITEMS_ID_LIST
        {
            [UserDefinedTableTypeColumn(1)]
            public int ITEM_LOGICAL_REF { get; set; }
        }

        [UserDefinedTableType("TYP_PRCLIST_ID_LIST")]
        public class TYP_PRCLIST_ID_LIST
        {
            [UserDefinedTableTypeColumn(1)]
            public int PRC_LOGICAL_REF { get; set; }
        }

        [UserDefinedTableType("TYP_CLCARD_ID_LIST")]
        public class TYP_CLCARD_ID_LIST
        {
            [UserDefinedTableTypeColumn(1)]
            public int CLCARD_LOGICAL_REF { get; set; }
        }
    }
}
