/*
 * Two string identifiers, both null until set, with no other state.
 */
namespace MELVEREX.Entities
{
    public class ResultObject
    {
        public string erp_code { get; set; }
        public string order_id { get; set; }
    }
}
