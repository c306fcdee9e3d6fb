/*
 * Result wrapper holding an int code, a message string, two untyped objects and a typed
 * BelgeKayitSonuc slot.
 */
namespace MELVEREX.Entities
{
    public class IslemSonucu
    {
        public int Sonuc { get; set; }
        public object SonucEx { get; set; }
        public object SonucJSON { get; set; }
        public MELVEREX.Entities.BelgeKayitSonuc SonucJSON2 { get; set; }
        public string SonucMesaji { get; set; }
    }
}
