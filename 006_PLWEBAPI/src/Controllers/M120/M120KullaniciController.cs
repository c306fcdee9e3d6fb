/*
 * Serves the customer and sales-rep endpoints: login, password change and reminder, sign-up,
 * favourite products, customer search and the CLCARD_EXTRA permission records. Each action reads
 * posted form fields, passes them to a business-layer class and wraps the outcome in an
 * IslemSonucu, which is always returned with HTTP 200 through Ok. Sonuc carries the status: 1 for
 * success, -1 for a rejected password change and 99 when an exception was caught. The payload goes
 * in SonucJSON, and the caught exception lands in SonucEx, SonucMesaji or SonucJSON depending on
 * the action. SifreDegistir is the one action here that runs SQL directly instead of calling a
 * business-layer method.
 */
using OBREVIK;
using OBREVIK.SP;
using OBREVIK.View;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M120
{
    [Authorize]
    public class M120KullaniciController : ApiController
    {
        /// <summary>
        /// Customer login. The four form fields, each null when absent, go unchanged to M120Giris.
        /// Whatever it returns, including null for wrong credentials, is sent back with Sonuc 1, so
        /// a failed login shows only in SonucJSON.
        /// </summary>
        [HttpPost]
        public IHttpActionResult Giris()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                string kullaniciAdi = HttpContext.Current.Request.Form.Get("kullaniciAdi");
                string sifre = HttpContext.Current.Request.Form.Get("sifre");
                string telefonNo = HttpContext.Current.Request.Form.Get("telefonNo");
                string settingName = HttpContext.Current.Request.Form.Get("settingName");

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucJSON = new BLL_VW_CLCARD().M120Giris(kullaniciAdi, sifre, settingName, telefonNo);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Changes a customer password in three stages. It repeats the login check with the old
        /// password and an empty phone number, then rejects the request if that fails or if the
        /// configured password column is one of the listed card columns, and finally issues an
        /// UPDATE. Unlike most actions here, a caught error is reported as its message text in
        /// SonucMesaji, and the single Ok at the end serves every branch.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SifreDegistir()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                string kullaniciAdi = HttpContext.Current.Request.Form.Get("kullaniciAdi");
                string eskiSifreTxt = HttpContext.Current.Request.Form.Get("eskiSifre");
                string yeniSifreTxt = HttpContext.Current.Request.Form.Get("yeniSifre");
                string settingName = HttpContext.Current.Request.Form.Get("settingName");
                VW_001_01_CLCARD cariModel = new BLL_VW_CLCARD().M120Giris(kullaniciAdi, eskiSifreTxt, settingName, "");
                A_MODEL kozaMdl = new A_MODEL(BaseRepository.conStr);
                string kullaniciAdiAlan, sifreAlan;
                kullaniciAdiAlan = BaseRepository.m120Ayarlari.kullanici.kullaniciAdiAlani;
                sifreAlan = BaseRepository.m120Ayarlari.kullanici.sifreAlani;
                // Column names refused as the password column: if sifreAlani from the settings
                // names one of these card columns, the request ends with Sonuc -1 before any
                // UPDATE runs.
                List<string> gecerliOlmayanAyarlar = new List<string>() { "CODE", "DEFINITION_", "ADDR1", "ADDR2", "CITY", "COUNTRY", "TAXNR", "TAXOFFICE", "DISCRATE", "TOWN" };
                if (cariModel == null)
                {
                    islemSonucu.Sonuc = -1;
                    islemSonucu.SonucMesaji = "Kullanıcı adı veya eski şifre hatalı!";
                }
                else if (gecerliOlmayanAyarlar.Contains(sifreAlan))
                {
                    islemSonucu.Sonuc = -1;
                    islemSonucu.SonucMesaji = "Şifre alanı geçerli değil!";
                }
                else
                {
                    // SQL cannot take table or column names as parameters. So the table name is
                    // built from firmaConfig.FirmaNo and the column names from the m120Ayarlari
                    // settings, and only the values are parameters. For example, with FirmaNo 001,
                    // user column X and password column Y, the text is "UPDATE LG_001_CLCARD SET Y
                    // = @yeniSifre WHERE X = @kullaniciAdi".
                    string sqlSifreUpdate = "UPDATE LG_" + BaseRepository.firmaConfig.FirmaNo + "_CLCARD " +
                                            "SET " + sifreAlan + " = @yeniSifre " +
                                            "WHERE " + kullaniciAdiAlan + " = @kullaniciAdi";
                    // Null form values are sent as empty strings, so a missing yeniSifre writes ''
                    // into the password column. The WHERE clause updates every row whose user-name
                    // column equals kullaniciAdi, not only the card returned by the login check.
                    kozaMdl.Database.ExecuteSqlCommand(sqlSifreUpdate,
                        new SqlParameter("@yeniSifre", yeniSifreTxt ?? ""),
                        new SqlParameter("@kullaniciAdi", kullaniciAdi ?? ""));
                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucMesaji = "Şifre başarıyla güncellendi.";
                }
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucMesaji = ex.Message;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Login against the MMX client records through KullaniciGetir. As in Giris, Sonuc stays 1
        /// whatever the lookup returns.
        /// </summary>
        [HttpPost]
        public IHttpActionResult M320Giris()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                string kullaniciAdi = HttpContext.Current.Request.Form.Get("kullaniciAdi");
                string sifre = HttpContext.Current.Request.Form.Get("sifre");

                islemSonucu.Sonuc = 1;
                islemSonucu.SonucJSON = new BLL_VW_MMX_CLIENT().KullaniciGetir(kullaniciAdi, sifre);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult PlasiyerGirisi()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                string kullaniciAdi = HttpContext.Current.Request.Form.Get("kullaniciAdi");
                string sifre = HttpContext.Current.Request.Form.Get("sifre");

                islemSonucu.Sonuc = 1;
                // Both sales-rep user name and password must match, and the first matching record
                // is taken. When nothing matches, SonucJSON is null while Sonuc remains 1.
                islemSonucu.SonucJSON = new BLL_VW_MMX_CLIENT().GetAll(a => a.SLSMAN_USERNAME == kullaniciAdi && a.SLSMAN_PASSWORD == sifre).FirstOrDefault();

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult FavoriUrunGetirCariIDUrunID()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                // All three ids are required. A missing or non-numeric field makes int.Parse
                // throw, and the action returns Sonuc 99.
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                int urunId = int.Parse(HttpContext.Current.Request.Form.Get("urunID"));
                int birimId = int.Parse(HttpContext.Current.Request.Form.Get("birimID"));

                islemSonucu.Sonuc = 1;
                // Looks up the favourite entry for this exact customer, product and unit
                // combination.
                islemSonucu.SonucJSON = new BLL_MMX_M120_CARI_FAVORI_URUNLER().GetirCariIDUrunID(cariId, urunId, birimId);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult FavoriUrunGetirCariID()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));

                islemSonucu.Sonuc = 1;
                // Uses the view-layer class BLL_VW_M120_CARI_FAVORI_URUNLER to list every
                // favourite of the customer, while the single-entry lookup above goes through
                // BLL_MMX_M120_CARI_FAVORI_URUNLER.
                islemSonucu.SonucJSON = new BLL_VW_M120_CARI_FAVORI_URUNLER().GetirCariID(cariId);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult FavoriUrunEkleSil()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                string model_json = HttpContext.Current.Request.Form.Get("favoriUrunJson");
                // favoriUrunJson must deserialize to one favourite row. Malformed JSON throws here
                // and the action ends with Sonuc 99.
                MMX_001_M120_CARI_FAVORI_URUNLER cariFavoriUrun = Newtonsoft.Json.JsonConvert.DeserializeObject<MMX_001_M120_CARI_FAVORI_URUNLER>(model_json);
                // Sonuc is set before EkleSil runs, and if EkleSil throws, the catch replaces it
                // with 99. On success no payload is returned, only the status.
                islemSonucu.Sonuc = 1;
                new BLL_MMX_M120_CARI_FAVORI_URUNLER().EkleSil(cariFavoriUrun);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult UyeOl()
        {
            try
            {
                LG_001_CLCARD model_new = new LG_001_CLCARD();
                string model_json = HttpContext.Current.Request.Form.Get("cari_json");
                // The empty instance created above is replaced, so only cari_json determines the
                // new card's fields.
                model_new = Newtonsoft.Json.JsonConvert.DeserializeObject<LG_001_CLCARD>(model_json);

                // ACTIVE always comes from the MUSTERI_AKTIFLIK_KAYIT system setting, whatever the
                // client sent. The setting passes through its string form, so a value outside the
                // short range makes short.Parse throw and the sign-up ends with Sonuc 99.
                model_new.ACTIVE = short.Parse(BaseRepository.sistemAyarlari.MUSTERI_AKTIFLIK_KAYIT.ToString());

                // SonucJSON carries the card returned by CariEkle, not the posted one.
                model_new = new BLL_CLCARD().CariEkle(model_new);

                IslemSonucu nw = new IslemSonucu();
                nw.Sonuc = 1;
                nw.SonucJSON = model_new;
                return Ok(nw);
            }
            catch (Exception ex)
            {
                IslemSonucu nw = new IslemSonucu();
                nw.Sonuc = 99;
                nw.SonucEx = ex;
                return Ok(nw);
            }
        }

        /// <summary>
        /// Carries no verb attribute, so Web API's naming convention decides which HTTP verbs reach
        /// it. It returns the string from CariSonEklenenKodGetirB2B for the given code and card
        /// type. On failure the exception is put in SonucJSON rather than SonucEx.
        /// </summary>
        public IHttpActionResult CariSonEklenenKodGetir()
        {
            try
            {
                string code = HttpContext.Current.Request.Form.Get("code");
                short cardType = short.Parse(HttpContext.Current.Request.Form.Get("cardType"));
                IslemSonucu nw = new IslemSonucu();
                nw.Sonuc = 1;

                string veri = new BLL_CLCARD().CariSonEklenenKodGetirB2B(code, cardType);
                nw.SonucJSON = veri;

                return Ok(nw);
            }
            catch (Exception ex)
            {
                IslemSonucu nw = new IslemSonucu();
                nw.Sonuc = 99;
                nw.SonucJSON = ex;

                return Ok(nw);
            }
        }

        [HttpPost]
        public IHttpActionResult MusteriListesi(int client_id)
        {
            // Sonuc starts at 1 and only the catch changes it.
            var islemSonucu = new IslemSonucu() { Sonuc = 1 };

            try
            {
                // client_id comes in as an action parameter through model binding, while the
                // search text aranan is read from the posted form.
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                islemSonucu.SonucJSON = new BLL_SP_CLCARD().CariAra(aranan, client_id);
            }
            catch (Exception ex)
            {
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;
            }

            return Ok(islemSonucu);
        }

        [HttpPost]
        public IHttpActionResult SifremiUnuttum()
        {
            var islemSonucu = new IslemSonucu() { Sonuc = 1 };

            try
            {
                string kullaniciAdi = HttpContext.Current.Request.Form.Get("kullaniciAdi");
                // Only triggers M120SifremiUnuttum for the given user name and returns no payload.
                // If it throws, the exception is placed in SonucJSON with Sonuc 99.
                new BLL_VW_CLCARD().M120SifremiUnuttum(kullaniciAdi);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucJSON = ex;
            }

            return Ok(islemSonucu);
        }

        [HttpPost]
        public IHttpActionResult CariYetkiGetirID()
        {
            var islemSonucu = new IslemSonucu() { Sonuc = 1 };

            try
            {
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                // Returns the CLCARD_EXTRA permission data of one customer. A missing or
                // non-numeric cariID ends in the catch.
                islemSonucu.SonucJSON = new BLL_CLCARD_EXTRA().CariYetkiGetirID(cariId);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucJSON = ex;
            }

            return Ok(islemSonucu);
        }

        [HttpPost]
        public IHttpActionResult CariYetkiKaydet()
        {
            var islemSonucu = new IslemSonucu() { Sonuc = 1 };
            try
            {
                string yetkiJson = HttpContext.Current.Request.Form.Get("yetkiJson");
                // yetkiJson must deserialize to an MMX_001_CLCARD_EXTRA. Malformed JSON ends in
                // the catch, and otherwise SonucJSON carries whatever CariYetkiKaydet returns.
                MMX_001_CLCARD_EXTRA modal = Newtonsoft.Json.JsonConvert.DeserializeObject<MMX_001_CLCARD_EXTRA>(yetkiJson);
                islemSonucu.SonucJSON = new BLL_CLCARD_EXTRA().CariYetkiKaydet(modal);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucJSON = ex;
            }

            return Ok(islemSonucu);
        }
    }
}
