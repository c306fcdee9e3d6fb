using System.Collections.Generic;

namespace OBREVIK.Base
{
    public partial class BLL_SABIT
    {
        /// <summary>M320 istemcilerinin açık oturumları (web soket bağlantıları): OturumListesi'nin kendisi.</summary>
        public static List<WsMmxClient> m320OturumListesi
        {
            // Returns the same list instance as OturumListesi, so changes made through either name
            // are seen by both.
            get { return OturumListesi; }
        }
    }
}
