/*
 * Row shape of four ints and four strings; only CLIENT_GROUP_ID is nullable, so a row without that
 * value reads null there.
 */
namespace MELVEREX.Entities
{
    public class SP_MMX_CLIENT_COLUMN_AUTH_Result
    {
        public int AUTH_COLUMN_ID { get; set; }
        public int AUTH_TYPE { get; set; }
        public int? CLIENT_GROUP_ID { get; set; }
        public int CLIENT_ID { get; set; }
        public string COLUMN_NAME { get; set; }
        public string COLUMN_NAME_DESCR { get; set; }
        public string ENT_COLUMN_NAME { get; set; }
        public string ENT_TABLE_NAME { get; set; }
    }
}
