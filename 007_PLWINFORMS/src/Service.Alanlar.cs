/*
 * Shared state of the Service form: four WebSocket servers plus one session, and the order
 * document and item lists built from incoming messages. It also holds payment totals, cash
 * register line settings with the active IConnection, and the last scale value.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using Plugin.Pos.Hugin;
using PL_WINFORMS.Tasarim;
using SuperWebSocket;
using static MELVEREX.Entities.Objects.MalTeslimFisi;

namespace PL_WINFORMS
{
    // Formun çalışma durumu: soket sunucuları, tarayıcının mesajlarından kurulan belge,
    // yazar kasa ayarları ve bağlantısı, terazinin okuduğu değer.
    public partial class Service : Form, IBridge
    {
        private WebSocketServer appServer;
        private WebSocketServer appGunsonuServer;
        private WebSocketServer ekranServer;
        private WebSocketServer teraziServer;
        private WebSocketSession oturum;

        private AyarEntity ayar = new AyarEntity();
        /// <summary>
        /// The running application's base directory, read from the current AppDomain.
        /// </summary>
        private string directory = System.AppDomain.CurrentDomain.BaseDirectory;
        private siparisFisi fis = new siparisFisi();
        private SiparisView siparisBaslik = new SiparisView();
        private List<SiparisDetayView> siparisDetaylari = new List<SiparisDetayView>();
        private List<MalTeslimFisiKalemler> malTeslimFisleri = new List<MalTeslimFisiKalemler>();
        private List<MalTeslimFisiKalemler> irsaliyeKalemleri = new List<MalTeslimFisiKalemler>();
        private List<MalTeslimFisiKalemler> adrKalemleri = new List<MalTeslimFisiKalemler>();

        private decimal genelToplam;
        private decimal odenenTutar;
        private bool odemeAlinacak;
        private decimal urunToplami;
        private decimal topTutar;
        private int payType;
        private string bank;

        private int ConnectionType;
        /// <summary>
        /// IP_ADDR and TCP_PORT match TCPConnection's constructor arguments; SERIAL_PORT and
        /// BAUD_RATE match SerialConnection's.
        /// </summary>
        private string IP_ADDR;
        private int TCP_PORT;
        private string SERIAL_PORT;
        private int BAUD_RATE;
        private string FISCAL_ID;
        /// <summary>
        /// Both connection classes implement IConnection, so code holding this field can open,
        /// close and hand it on without knowing the line type.
        /// </summary>
        private IConnection conn;

        /// <summary>
        /// A plain double, kept separate from the TeraziTuru instance in terazi1.
        /// </summary>
        private double terazi;
        private TeraziTuru terazi1 = new TeraziTuru();
    }
}
