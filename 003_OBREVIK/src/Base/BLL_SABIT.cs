/*
 * Keeps process-wide static lists of sessions, notifications, users, warehouses and active users,
 * and resolves the user and warehouse for the current web request. KullaniciVeDepoGetir takes
 * client_id from the query string and picks that user from kullaniciListesi. It then picks the
 * depoListesi entry whose NR equals the user's WAREHOUSE_REF.
 */
using OBREVIK.View;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace OBREVIK.Base
{
    public partial class BLL_SABIT
    {
        /// <summary>
        /// These lists are static, so every request in the application domain sees and changes the
        /// same lists.
        /// </summary>
        public static List<WsMmxClient> OturumListesi = new List<WsMmxClient>();
        public static List<GenelBildirimler> GenelBildirimler = new List<GenelBildirimler>();
        public static List<VW_001_MMX_CLIENT> kullaniciListesi = new List<VW_001_MMX_CLIENT>();
        public static List<L_CAPIWHOUSE> depoListesi = new List<L_CAPIWHOUSE>();
        public static List<Test> aktifKullanicilar = new List<Test>();

        public List<VW_001_GENEL_STATIC> Sabitler()
        {
            return new BLL_VW_GENEL_STATIC().GetAll().ToList();
        }

        public KullaniciVeDepo KullaniciVeDepoGetir()
        {
            // -1 marks a missing client_id, and the filter below then accepts any user. The first
            // list entry is returned in that case, or null if the list is empty.
            int clientID = -1;
            if (HttpContext.Current?.Request.QueryString.Get("client_id") != null)
            {
                // int.Parse throws a FormatException for a non-numeric value such as
                // client_id=abc.
                clientID = int.Parse(HttpContext.Current.Request.QueryString.Get("client_id"));
            }

            KullaniciVeDepo sonuc = new KullaniciVeDepo();
            VW_001_MMX_CLIENT kullanici = kullaniciListesi.Where(a => clientID == -1 || a.ID == clientID).FirstOrDefault();
            // Depo is never null in the result. It stays this empty instance when no user is
            // found, and is replaced by a new one when no warehouse matches.
            L_CAPIWHOUSE depo = new L_CAPIWHOUSE();


            if (kullanici != null)
            {
                depo = depoListesi.Where(a => a.NR == kullanici.WAREHOUSE_REF).FirstOrDefault();
                if (depo == null)
                {
                    depo = new L_CAPIWHOUSE();
                }
            }

            sonuc.Kullanici = kullanici;
            sonuc.Depo = depo;
            return sonuc;
        }
    }

    public class KullaniciVeDepo
    {
        public VW_001_MMX_CLIENT Kullanici { get; set; }
        public L_CAPIWHOUSE Depo { get; set; }
    }

    public class Test
    {
        public int KullaniciID { get; set; }
        public DateTime SonGirisZamani { get; set; }
    }



    public class GenelBildirimler
    {
        public string GUID { get; set; }
        public int KULLANICI_ID { get; set; }
        public string MESAJ { get; set; }
    }

    public static class StatikDegerler
    {
        public static List<FisNoHavuzu> fisNumaralari = new List<FisNoHavuzu>();
    }

    public class FisNoHavuzu
    {
        public int DocNumID { get; set; }
        public short TrCode { get; set; }
        public string FisNumarasi { get; set; }
    }

    public class WsMmxClient : VW_001_MMX_CLIENT
    {
        public string WEB_SOCKET_KEY { get; set; }
        public string SESSION_ID { get; set; }
        public DateTime GIRIS_TARIHI { get; set; }
    }
}
