/*
 * Five string settings, all null until assigned; nothing here validates them.
 */
namespace MELVEREX.Entities
{
    public class Sipay
    {
        public string appId { get; set; }
        public string appSecret { get; set; }
        public string merchantKey { get; set; }
        public string odemeUrl { get; set; }
        public string returnUrl { get; set; }
    }
}
