namespace PL_LISANS_SERVIS.Models
{
    /// <summary>
    /// Web API cevabı: işlemin sonucu olan veri SonucJSON alanında JSON nesnesi olarak gelir.
    /// </summary>
    public class IslemSonucu
    {
        public object SonucJSON { get; set; }
    }
}
