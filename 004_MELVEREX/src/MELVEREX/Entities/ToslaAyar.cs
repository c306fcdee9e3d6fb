namespace MELVEREX.Entities
{
    public class ToslaAyar
    {
        public string apiPass { get; set; }
        public string apiUser { get; set; }
        public string callbackUrl { get; set; }
        public string clientId { get; set; }
    }
}
