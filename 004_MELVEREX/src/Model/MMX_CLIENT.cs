/*
 * Entity with an int ID key plus many required int columns, several strings, an optional creation
 * date and an optional PARENT_ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CLIENT
    {
        [Key]
        public int ID { get; set; }
        /// <summary>
        /// AUTH_ID, CLIENT_SLSMAN_REF, CS_REF, DEPARTMENT_ID, USER_TYPE and WAREHOUSE_REF are
        /// non-nullable, so an unset value reads 0, not null.
        /// </summary>
        public int AUTH_ID { get; set; }
        public string CLIENT_APP_CODE { get; set; }
        public string CLIENT_NAME { get; set; }
        public int CLIENT_SLSMAN_REF { get; set; }
        public DateTime? CREATED_DATE { get; set; }
        public int CS_REF { get; set; }
        public int DEPARTMENT_ID { get; set; }
        public string DEVICE_ID { get; set; }
        /// <summary>
        /// OZELLIK_JSON is an ordinary string column, and nothing here parses or checks its
        /// content.
        /// </summary>
        public string OZELLIK_JSON { get; set; }
        /// <summary>
        /// PARENT_ID and CREATED_DATE are the only nullable non-string columns, so a row may have
        /// neither.
        /// </summary>
        public int? PARENT_ID { get; set; }
        public string SLS_PASSWORD { get; set; }
        public string SLS_USER_NAME { get; set; }
        public string SPECODE { get; set; }
        public int USER_TYPE { get; set; }
        public int WAREHOUSE_REF { get; set; }
    }
}
