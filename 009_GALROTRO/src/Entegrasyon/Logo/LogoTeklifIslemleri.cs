/*
 * Builds a Logo customer card from a local customer record, posts it to a remote service for
 * insert or update, and returns the card the service sends back. Local fields are copied over with
 * nulls turned into empty strings. The card is serialized to JSON, sent as a form field, and the
 * reply is unwrapped from an IslemSonucu envelope.
 */
using M120_DAL.Entities.Logo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PL_LISANS_SERVIS.Models;
using System.Collections.Generic;
using GALROTRO.Base;
using GALROTRO.View;
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.Entegrasyon.Logo
{
    public class LogoTeklifIslemleri
    {
        private readonly JalmevexLisansEntities context = new Repository(
            new JalmevexLisansEntities(BaseRepository.conStr)).GetContext();

        private readonly HttpOps http = new HttpOps();

        /// <summary>
        /// Each access to these properties creates a new BLL instance; nothing is cached between
        /// uses.
        /// </summary>
        private BLL_VIEW_TEKLIF BllViewTeklif => new BLL_VIEW_TEKLIF();
        private BLL_VIEW_TEKLIF_DETAY BllViewTeklifDetay => new BLL_VIEW_TEKLIF_DETAY();

        private LG_001_CLCARD LogoCariKartEkle(TBL_CARIKART yerelCari)
        {
            LG_001_CLCARD clcard = new LG_001_CLCARD();
            clcard.LOGICALREF = -1; // LogoRef eksi değerli olursa yeni kart oluşturlur.
            clcard.DEFINITION_ = yerelCari.UNVAN;
            clcard.DEFINITION2 = "";
            // A local ID of 42 gives the code CRM_42, which ties the remote card back to the local
            // record.
            clcard.CODE = "CRM_" + yerelCari.ID.ToString();
            clcard.ISPERSCOMP = 1;
            clcard.TCKNO = "12345678900";
            clcard.TAXNR = "";
            clcard.NAME = "";
            clcard.SURNAME = "";
            clcard.EMAILADDR = yerelCari.EMAIL ?? "";
            clcard.TELNRS1 = yerelCari.TEL ?? "";
            clcard.TELNRS2 = yerelCari.GSM ?? "";
            clcard.ADDR1 = yerelCari.ADRES ?? "";
            clcard.COUNTRY = yerelCari.ULKE ?? "";
            clcard.CITY = yerelCari.IL ?? "";
            clcard.TOWN = yerelCari.ILCE ?? "";
            clcard.INCHARGE = yerelCari.YETKILI ?? "";

            Dictionary<string, string> data = new Dictionary<string, string>()
            {
                { "cari_json", JsonConvert.SerializeObject(clcard) }
            };

            string postResponse = http.HttpPost("/Musteri/CariEkleGuncelle", data);
            IslemSonucu islemSonucu = JsonConvert.DeserializeObject<IslemSonucu>(postResponse);
            // A null SonucJSON, or one that is not a JSON object, makes this line throw instead of
            // returning a card.
            return ((JObject)islemSonucu.SonucJSON).ToObject<LG_001_CLCARD>();
        }
    }
}
