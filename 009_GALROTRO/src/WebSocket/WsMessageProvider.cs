using GALROTRO.Business;

namespace GALROTRO.WebSocket
{
    public class WsMessageProvider
    {
        /// <summary>
        /// Kullanıcı online listesi alıyor.
        /// </summary>
        public WsMessage GetOnlinePersons
        {
            // Module 1 carries the shared online list itself, so it is serialized with its
            // contents at send time.
            get { return new WsMessage(module: 1, data: BLL_PERSONEL.wsOnlinePersoneller); }
        }

        /// <summary>
        /// Önceden kullanıcının bağlı olduğu oturumu kapatıp yenisini açıyor.
        /// </summary>
        public WsMessage GetKillPerson
        {
            // Module 2 goes to the older session when the same person connects elsewhere.
            get { return new WsMessage(module: 2, message: "Kullanıcı başka bir yerde online"); }
        }
    }
}
