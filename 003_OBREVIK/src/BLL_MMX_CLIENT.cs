/*
 * Manages client records and the data hung on them. It saves a client together with a linked
 * LG_SLSMAN row, copies and stores page permissions, and builds the permission set for a client.
 * It also keeps route appointments with their assigned customer cards, deletes clients with their
 * dependents, walks the parent/child client tree and posts client credentials to a remote service.
 * Most methods create a fresh BLL_* instance for each query or write instead of reusing one.
 * EkleGuncelle and PersonelSil reload the static BLL_SABIT.kullaniciListesi after writing. Routes
 * are MMX_APPOINTMENTS rows tagged with CustomField1 "UR", and their customer links in
 * MMX_APPOINTMENTS_CLCARD are deleted before the appointment itself.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using OBREVIK.View;
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Entities.Objects;
using System.Threading.Tasks;
using OBREVIK.Base;
using OBVOTIX.Model;
using OBREVIK.SP;
using System.Net.Http;
using OBREVIK.SP.Parametre;
namespace OBREVIK
{
    public class BLL_MMX_CLIENT : BllBaseAbstract<MMX_CLIENT>
    {
        /// <summary>
        /// Instance-level accumulator that AltKullanicilarlaBirlikteKullaniciListesiMetod and its
        /// recursive helper append to and return as is, so repeated calls on the same instance keep
        /// adding to the same list.
        /// </summary>
        private List<MMX_CLIENT> altKullanicilarlabirlikteKullaniciListesi = new List<MMX_CLIENT>();


        /// <summary>
        /// Copies settings from client kopyalanacakPersonelID onto client personelID, with
        /// kopyalamaTuru choosing what is copied: 0 copies only page permissions, 1 copies only
        /// OZELLIK_JSON, and any other value copies both. The target is saved first even when
        /// nothing changed, and page permissions are copied only if that Update returns true.
        /// </summary>
        public void PersonelKopyala(int kopyalanacakPersonelID, int personelID, int kopyalamaTuru)
        {
            var personel = new BLL_MMX_CLIENT().GetAll(a => a.ID == kopyalanacakPersonelID).FirstOrDefault();
            var personelPageAuth = new BLL_MMX_CLIENT().GetAll(a => a.ID == personelID).FirstOrDefault();
            if (kopyalamaTuru != 0)
            {
                personelPageAuth.OZELLIK_JSON = personel.OZELLIK_JSON;

            }
            if (new BLL_MMX_CLIENT().Update(personelPageAuth))
            {
                if (kopyalamaTuru != 1)
                {
                    var oldPages = new BLL_MMX_CLIENT_PAGE_AUTH().GetAll(a => a.CLIENT_ID == kopyalanacakPersonelID).ToList();
                    foreach (var sayfa in oldPages)
                    {
                        // Each source permission is upserted on the target. If the target already
                        // has a row for the same PAGE_ID, the source entity takes that row's ID
                        // and is saved as an update. Otherwise ID is reset to 0 and CLIENT_ID is
                        // switched so Add inserts a new row. Target pages that the source lacks
                        // are left untouched.
                        var yeniPage = new BLL_MMX_CLIENT_PAGE_AUTH().GetAll(a => a.PAGE_ID == sayfa.PAGE_ID && a.CLIENT_ID == personelID).FirstOrDefault();
                        if (yeniPage == null)
                        {
                            sayfa.ID = 0;
                            sayfa.CLIENT_ID = personelID;
                            new BLL_MMX_CLIENT_PAGE_AUTH().Add(sayfa);
                        }
                        else
                        {
                            sayfa.ID = yeniPage.ID;
                            sayfa.CLIENT_ID = yeniPage.CLIENT_ID;
                            new BLL_MMX_CLIENT_PAGE_AUTH().Update(sayfa);
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Kullanıcı sayısını lisansta belirlenen kullanıcı sayısı ile karşılaştırır; limit aşılırsa uyarı metni, aşılmazsa boş metin döner.
        /// Güncellemede yalnızca mevcut sayı limiti geçtiğinde uyarı verilir.
        /// </summary>
        private string KullaniciSayisiBoslukKontrol(MMX_CLIENT kullanici)
        {
            string uyari = "";
            int kullaniciSayisi = new OBREVIK.View.BLL_VW_MMX_CLIENT().GetAll().ToList().Count;
            int kullaniciLimiti = BaseRepository.firmaConfig.KullaniciSayisi;
            // Example with a limit of 10 and 10 rows in the view: adding a new client gets the
            // warning, while saving an existing client does not.
            if (kullanici.ID <= 0 && kullaniciSayisi >= kullaniciLimiti)
                uyari += "Kullanıcı üst limitine ulaştınız";
            else if (kullanici.ID > 0 && kullaniciSayisi > kullaniciLimiti)
            {
                uyari += "Kullanıcı üst limitine ulaştınız";

            }
            return uyari;
        }


        /// <summary>
        /// Returns Sonuc 1 on success, 2 when another client already uses the user name, or 99 when
        /// the limit check fails, in which case nothing is written. The check is run a second time
        /// in the else branch only to fetch its message. Before saving the client, it finds or
        /// builds the LG_SLSMAN row referenced by CLIENT_SLSMAN_REF for the current firm.
        /// </summary>
        public IslemSonucu EkleGuncelle(MMX_CLIENT kullanici)
        {
            // FirmaNo from the configuration must parse as a 16-bit integer, otherwise Parse
            // throws before any lookup or write.
            short firmNr = Int16.Parse(BaseRepository.firmaConfig.FirmaNo);
            IslemSonucu sonuc = new IslemSonucu();

            if (KullaniciSayisiBoslukKontrol(kullanici) == "")
            {

                bool varOlanKayit = false;
                // The salesman row must match both the referenced LOGICALREF and the current firm
                // number, so a reference that belongs to another firm leads to a new row being
                // built.
                var satisElemaniKaydi = new BLL_SLSMAN().GetAll(a => a.LOGICALREF == kullanici.CLIENT_SLSMAN_REF && a.FIRMNR == firmNr).FirstOrDefault();
                if (satisElemaniKaydi != null)
                {
                    varOlanKayit = true;
                }
                else
                {
                    // A new salesman row takes CODE from the user name, DEFINITION_ from the
                    // client name and SPECODE from SLS_PASSWORD. All other numeric fields are set
                    // to 0 and POSITION_ is set to an empty string.
                    satisElemaniKaydi = new LG_SLSMAN();
                    satisElemaniKaydi.CODE = kullanici.SLS_USER_NAME;
                    satisElemaniKaydi.DEFINITION_ = kullanici.CLIENT_NAME;
                    satisElemaniKaydi.SPECODE = kullanici.SLS_PASSWORD;
                    satisElemaniKaydi.ACTIVE = 0;
                    satisElemaniKaydi.CAPIBLOCK_CREADEDDATE = DateTime.Now;
                    satisElemaniKaydi.CARDTYPE = 0;
                    satisElemaniKaydi.DEPTID = 0;
                    satisElemaniKaydi.DIVISID = 0;
                    satisElemaniKaydi.FIRMNR = firmNr;
                    satisElemaniKaydi.ORGLOGICREF = 0;
                    satisElemaniKaydi.POSITION_ = "";
                    satisElemaniKaydi.RECSTATUS = 0;
                    satisElemaniKaydi.SITEID = 0;
                    satisElemaniKaydi.TYP = 0;
                }
                var sonucKullanici = 1;
                if (varOlanKayit)
                {
                    // An existing salesman row is written back without changes, because no field
                    // of it is set from kullanici in this method.
                    new BLL_SLSMAN().Update(satisElemaniKaydi);
                }
                else
                {
                    var kullaniciAdi = kullanici.SLS_USER_NAME;
                    var kullaniciID = kullanici.ID;
                    // The new salesman row is inserted only when no other client uses the same
                    // SLS_USER_NAME. Otherwise nothing is inserted, and kullaniciKaydet then
                    // reports the duplicate name with 2.
                    if (new BLL_MMX_CLIENT().GetAll(a => a.SLS_USER_NAME == kullaniciAdi && a.ID != kullaniciID).FirstOrDefault() == null)
                        new BLL_SLSMAN().Add(satisElemaniKaydi);
                }

                kullanici.CLIENT_SLSMAN_REF = satisElemaniKaydi.LOGICALREF;
                sonucKullanici = kullaniciKaydet(kullanici);
                if (sonucKullanici == 2)
                    sonuc.SonucMesaji = "Kullanıcı adı kullanımda!";
                sonuc.Sonuc = sonucKullanici;
                sonuc.SonucJSON = kullanici;

                // Reloads the shared static client list from the view after the save.
                BLL_SABIT.kullaniciListesi = new OBREVIK.View.BLL_VW_MMX_CLIENT().GetAll().ToList();
            }
            else
            {
                sonuc.Sonuc = 99;
                sonuc.SonucMesaji = KullaniciSayisiBoslukKontrol(kullanici);
                sonuc.SonucJSON = kullanici;
            }

            return sonuc;
        }

        /// <summary>
        /// Returns 1 after a save, or 2 when SLS_USER_NAME is taken. For an existing client (ID
        /// &gt; 0), only a different ID counts as taken; for a new client, any row with that name
        /// counts. A PARENT_ID of 0 or below is stored as null, so top-level clients carry no
        /// parent value.
        /// </summary>
        private int kullaniciKaydet(MMX_CLIENT kullanici)
        {
            int sonuc = 1;
            bool varOlanKayit = false;
            if (kullanici.PARENT_ID <= 0)
                kullanici.PARENT_ID = null;

            try
            {
                kullanici.OZELLIK_JSON = kullanici.OZELLIK_JSON;
            }
            catch (Exception)
            {
                // If reading or assigning OZELLIK_JSON throws, it is replaced by a default
                // KullaniciOzellikEntity serialised as indented JSON.
                kullanici.OZELLIK_JSON = JsonConvert.SerializeObject(new KullaniciOzellikEntity(), Formatting.Indented);

            }

            if (kullanici.ID > 0)
                varOlanKayit = true;

            var kullaniciAdi = kullanici.SLS_USER_NAME;
            if (varOlanKayit)
            {
                var kullaniciID = kullanici.ID;
                if (new BLL_MMX_CLIENT().GetAll(a => a.SLS_USER_NAME == kullaniciAdi && a.ID != kullaniciID).FirstOrDefault() == null)
                {
                    new BLL_MMX_CLIENT().Update(kullanici);

                }
                else
                {
                    sonuc = 2;
                }
            }
            else
            {
                if (new BLL_MMX_CLIENT().GetAll(a => a.SLS_USER_NAME == kullaniciAdi).FirstOrDefault() == null)
                {
                    new BLL_MMX_CLIENT().Add(kullanici);
                }
                else
                {
                    sonuc = 2;
                }
            }

            return sonuc;
        }

        /// <summary>
        /// Stores a route as an appointment owned by clientID. The raw JSON goes into JsonData, and
        /// Subject and Description are copied from its text and description fields. The "UR" tag is
        /// what RotaListesi filters on.
        /// </summary>
        public bool RotaKaydet(int clientID, string jsonData)
        {
            var rotaModel = JsonConvert.DeserializeObject<AngularAppointment>(jsonData);
            MMX_APPOINTMENTS apNew = new MMX_APPOINTMENTS();
            apNew.ResourceID = clientID;
            apNew.CustomField1 = "UR";
            apNew.JsonData = jsonData;
            apNew.Subject = rotaModel.text;
            apNew.Description = rotaModel.description;
            return new BLL_MMX_APPOINTMENTS().Add(apNew);
        }

        /// <summary>
        /// Finds the appointment by the RotaID carried inside the JSON rather than by a parameter.
        /// ResourceID stays as stored, and the "UR" tag is set again.
        /// </summary>
        public bool RotaGuncelle(string jsonData)
        {
            var rotaModel = JsonConvert.DeserializeObject<AngularAppointment>(jsonData);
            int rotaID = rotaModel.RotaID;
            var ap = new BLL_MMX_APPOINTMENTS().GetAll(a => a.ID == rotaID).FirstOrDefault();
            ap.CustomField1 = "UR";
            ap.JsonData = jsonData;
            ap.Subject = rotaModel.text;
            ap.Description = rotaModel.description;
            return new BLL_MMX_APPOINTMENTS().Update(ap);
        }

        /// <summary>
        /// Returns 2 and adds nothing if the customer is already linked to the route. Otherwise it
        /// inserts the link with ORDER_NR 0 and returns 1, so calling it twice never creates a
        /// duplicate link.
        /// </summary>
        public int RotaCariKaydet(int rotaID, int cariID)
        {
            int sonuc = 1;
            var varOlanKayit = new BLL_MMX_APPOINTMENTS_CLCARD().GetAll(a => a.CLCARD_ID == cariID && a.APPOINTMENT_ID == rotaID).FirstOrDefault();
            if (varOlanKayit != null)
                sonuc = 2;
            else
            {
                varOlanKayit = new MMX_APPOINTMENTS_CLCARD();
                varOlanKayit.APPOINTMENT_ID = rotaID;
                varOlanKayit.CLCARD_ID = cariID;
                varOlanKayit.ORDER_NR = 0;
                new BLL_MMX_APPOINTMENTS_CLCARD().Add(varOlanKayit);
            }
            return sonuc;
        }

        /// <summary>
        /// Returns false when no such link exists and true after deleting it.
        /// </summary>
        public bool RotaCariKaldir(int rotaID, int cariID)
        {

            var varOlanKayit = new BLL_MMX_APPOINTMENTS_CLCARD().GetAll(a => a.CLCARD_ID == cariID && a.APPOINTMENT_ID == rotaID).FirstOrDefault();
            if (varOlanKayit != null)
            {
                new BLL_MMX_APPOINTMENTS_CLCARD().Delete(varOlanKayit);
                return true;
            }
            return false;

        }

        public List<VW_MMX_APPOINTMENTS_CLCARD> AtananCariler(int rotaID, string aranan)
        {
            // An empty aranan matches every row through the self-comparison. Any other text does a
            // case-insensitive substring match on DEFINITION_. Ordering by ORDER_NR puts links
            // added by RotaCariKaydet (ORDER_NR 0) first.
            return new View.BLL_VW_MMX_APPOINTMENTS_CLCARD().GetAll(a => (aranan == string.Empty ? a.DEFINITION_ == a.DEFINITION_ : a.DEFINITION_.ToLower().Contains(aranan.ToLower())) && a.APPOINTMENT_ID == rotaID).OrderBy(a => a.ORDER_NR).ToList();

        }

        /// <summary>
        /// Deletes the customer links first, then the appointment through a stub entity that holds
        /// only the ID, and returns true in every case.
        /// </summary>
        public bool RotaSil(int rotaID)
        {
            foreach (var cari in new BLL_MMX_APPOINTMENTS_CLCARD().GetAll(a => a.APPOINTMENT_ID == rotaID).ToList())
            {
                new BLL_MMX_APPOINTMENTS_CLCARD().Delete(cari);
            }
            var rota = new MMX_APPOINTMENTS();
            rota.ID = rotaID;
            new BLL_MMX_APPOINTMENTS().Delete(rota);
            return true;
        }

        /// <summary>
        /// Lists only the appointments owned by this client that carry the "UR" route tag.
        /// </summary>
        public List<MMX_APPOINTMENTS> RotaListesi(int clientID)
        {
            return new BLL_MMX_APPOINTMENTS().GetAll(a => a.ResourceID == clientID && a.CustomField1 == "UR").ToList();
        }

        /// <summary>
        /// yetkiID 1 and 2 ignore stored permissions and grant every configured page in SIRA order.
        /// With 1, add, update and delete are also granted, while the column list stays empty. With
        /// 2, pages get only access and list, and every MMX_AUTH_COLUMNS row gets a column entry
        /// with AUTH_TYPE 3. Any other yetkiID reads the client's stored page permissions for the
        /// culture and its column permissions by client and group.
        /// </summary>
        public LS_Yetki YetkiliSayfalar(int yetkiID, int clientID, int? clientGroup, string culture)
        {
            List<SP_MMX_CLIENT_COLUMN_AUTH_Result> MMX_CLIENT_COLUMN_Auth = new List<SP_MMX_CLIENT_COLUMN_AUTH_Result>();
            List<SP_MMX_CLIENT_PAGE_AUTH_Result> MMX_CLIENT_PAGE_Auth = new List<SP_MMX_CLIENT_PAGE_AUTH_Result>();

            var yetkiliSayfalar = BaseRepository.firmaConfig.UygulamaSayfalari.OrderBy(a => a.SIRA).ToList();
            if (yetkiID == 1 || yetkiID == 2)
            {
                List<MMX_AUTH_COLUMNS> mMX_AUTH_COLUMNS = new BLL_MMX_AUTH_COLUMNS().GetAll().ToList();

                if (yetkiID == 2)
                {
                    yetkiliSayfalar = BaseRepository.firmaConfig.UygulamaSayfalari.OrderBy(a => a.SIRA).ToList();

                    foreach (var item in mMX_AUTH_COLUMNS)
                    {
                        MMX_CLIENT_COLUMN_Auth.Add(new SP_MMX_CLIENT_COLUMN_AUTH_Result
                        {
                            AUTH_COLUMN_ID = item.ID,
                            AUTH_TYPE = 3,
                            CLIENT_GROUP_ID = null,
                            CLIENT_ID = clientID,
                            COLUMN_NAME = item.COLUMN_NAME,
                            COLUMN_NAME_DESCR = item.COLUMN_NAME_DESCR,
                            ENT_COLUMN_NAME = item.ENT_COLUMN_NAME,
                            ENT_TABLE_NAME = ""
                        });
                    }
                }
                foreach (var item in yetkiliSayfalar)
                {
                    MMX_CLIENT_PAGE_Auth.Add(new SP_MMX_CLIENT_PAGE_AUTH_Result
                    {
                        CLIENT_GROUP_ID = null,
                        CLIENT_ID = clientID,
                        C_ACCESS = true,
                        C_ADD = yetkiID == 1 ? true : false,
                        C_ADMIN_CONFIRM = false,
                        C_DELETE = yetkiID == 1 ? true : false,
                        C_LIST = true,
                        C_UPDATE = yetkiID == 1 ? true : false,
                        IS_SEEN_MAIN_PAGE = item.ANASAYFADA_GOSTER == null ? 0 == 1 : item.ANASAYFADA_GOSTER == 1,
                        IS_SPECIAL_PAGE = item.OZEL_SAYFA == null ? 0 == 1 : item.OZEL_SAYFA == 1,
                        IS_VISIBILE = item.AKTIF == null ? 0 == 1 : item.AKTIF == 1,
                        PAGE_CLASS = item.SAYFA_CLASS,
                        PAGE_COMPONENT = item.TS_KOMPONENT,
                        PAGE_FA_ICON = item.FA_ICON,
                        PAGE_ID = item.SAYFA_ID,
                        PAGE_ION_ICON = item.ION_ICON,
                        PAGE_NAME = item.SAYFA_ADI,
                        PARENT_PAGE_ID = item.PARENT_ID,
                        CULTURE = item.CULTURE,
                        OZEL_ALAN1 = item.OZEL_ALAN1,
                        OZEL_ALAN2 = item.OZEL_ALAN2,
                        OZEL_ALAN3 = item.OZEL_ALAN3
                    });
                }

            }
            else
            {
                MMX_CLIENT_PAGE_Auth = new BLL_MMX_CLIENT_PAGE_AUTH().YetkiliSayfaListesi(clientID, culture);
                MMX_CLIENT_COLUMN_Auth = new SP.BLL_SP_CLIENT_COLUMN_AUTH().SutunYetkiListesi(new COLUMN_AUTH.Parametre { PRM_MMX_CLIENT_ID = clientID, PRM_MMX_CLIENT_GROUP_ID = clientGroup }).ToList();
            }
            return new LS_Yetki
            {

                YetkiliAlanlar = MMX_CLIENT_COLUMN_Auth,
                YetkiliSayfalar = MMX_CLIENT_PAGE_Auth
            };


        }
        /// <summary>
        /// Upserts page permissions for one client. Rows already stored for the given page IDs get
        /// their six C_* flags updated one by one, and the remaining pages are inserted together
        /// through InsertAll. Stored pages of this client that are absent from sayfaListesi are
        /// left unchanged. Every item needs a PAGE_ID value, because .Value is read on each one.
        /// </summary>
        public bool SayfaYetkiKaydet(List<SP_MMX_CLIENT_PAGE_AUTH_Result> sayfaListesi, int clientID)
        {
            List<int> sayfaIDList = sayfaListesi.Select(a => a.PAGE_ID.Value).ToList();

            List<MMX_CLIENT_PAGE_AUTH> varOlanSayfaListesi = new BLL_MMX_CLIENT_PAGE_AUTH().GetAll(a => sayfaIDList.Contains(a.PAGE_ID.Value) && a.CLIENT_ID == clientID).ToList();
            List<MMX_CLIENT_PAGE_AUTH> yeniListe;
            #region Kayıtları kaydeder
            foreach (var item in varOlanSayfaListesi)
            {
                var sayfaEntity = sayfaListesi.Where(a => a.PAGE_ID == item.PAGE_ID).FirstOrDefault();
                item.C_ACCESS = sayfaEntity.C_ACCESS;
                item.C_ADD = sayfaEntity.C_ADD;
                item.C_ADMIN_CONFIRM = sayfaEntity.C_ADMIN_CONFIRM;
                item.C_DELETE = sayfaEntity.C_DELETE;
                item.C_LIST = sayfaEntity.C_LIST;
                item.C_UPDATE = sayfaEntity.C_UPDATE;
                new BLL_MMX_CLIENT_PAGE_AUTH().Update(item);
            }
            #endregion
            #region Yeni Sayfaları Ekler
            yeniListe = new List<MMX_CLIENT_PAGE_AUTH>();
            // The new pages are those whose PAGE_ID did not match any row loaded above.
            foreach (var item in sayfaListesi.Where(a => !varOlanSayfaListesi.Select(b => b.PAGE_ID.Value).ToList().Contains(a.PAGE_ID.Value)).ToList())
            {
                var entity = new MMX_CLIENT_PAGE_AUTH();
                entity.CLIENT_ID = clientID;
                entity.C_ACCESS = item.C_ACCESS;
                entity.C_ADD = item.C_ADD;
                entity.C_ADMIN_CONFIRM = item.C_ADMIN_CONFIRM;
                entity.C_DELETE = item.C_DELETE;
                entity.C_LIST = item.C_LIST;
                entity.C_UPDATE = item.C_UPDATE;
                entity.PAGE_ID = item.PAGE_ID;

                yeniListe.Add(entity);
            }
            new BLL_MMX_CLIENT_PAGE_AUTH().InsertAll(yeniListe);
            #endregion
            // Returns true whenever no exception was thrown.
            return true;
        }

        /// <summary>
        /// Deletes the client and, only if that succeeds, its appointments (each after its customer
        /// links) and its page permissions, then reloads the cached list. It returns 1 either way,
        /// and the linked LG_SLSMAN row is not touched.
        /// </summary>
        public int PersonelSil(int clientID)
        {
            int sonuc = 1;
            if (new BLL_MMX_CLIENT().Delete(new MMX_CLIENT { ID = clientID }))
            {
                foreach (var item in new BLL_MMX_APPOINTMENTS().GetAll(a => a.ResourceID == clientID).ToList())
                {
                    var rotaID = item.ID;
                    foreach (var apCari in new BLL_MMX_APPOINTMENTS_CLCARD().GetAll(a => a.APPOINTMENT_ID == rotaID).ToList())
                    {
                        new BLL_MMX_APPOINTMENTS_CLCARD().Delete(apCari);
                    }
                    new BLL_MMX_APPOINTMENTS().Delete(item);
                }
                foreach (var item in new BLL_MMX_CLIENT_PAGE_AUTH().GetAll(a => a.CLIENT_ID == clientID).ToList())
                {
                    new BLL_MMX_CLIENT_PAGE_AUTH().Delete(item);

                }
                BLL_SABIT.kullaniciListesi = new OBREVIK.View.BLL_VW_MMX_CLIENT().GetAll().ToList();


            }
            return sonuc;
        }

        /// <summary>
        /// Returns the client's descendants in depth-first order, each child followed by its own
        /// subtree, optionally preceded by the client itself. Example: if 2 and 3 have PARENT_ID 1
        /// and 4 has PARENT_ID 2, a call for 1 with kendisiniEkle true yields 1, 2, 4, 3. Sibling
        /// order follows the order GetAll returns.
        /// </summary>
        public List<MMX_CLIENT> AltKullanicilarlaBirlikteKullaniciListesiMetod(bool kendisiniEkle, int kullaniciID)
        {

            List<MMX_CLIENT> kullanicilar = new BLL_MMX_CLIENT().GetAll().ToList();
            var kullanicininKendisi = kullanicilar.Where(a => a.ID == kullaniciID).FirstOrDefault();
            if (kendisiniEkle)
            {
                altKullanicilarlabirlikteKullaniciListesi.Add(kullanicininKendisi);
            }

            AltKullanicilarlaBirlikteKullaniciListesiMetodRecursive(kullanicilar, kullaniciID);
            return altKullanicilarlabirlikteKullaniciListesi;
        }

        /// <summary>
        /// Each level re-scans the full list for rows whose PARENT_ID equals the given ID, so the
        /// recursion ends only if the PARENT_ID links form no cycle.
        /// </summary>
        private void AltKullanicilarlaBirlikteKullaniciListesiMetodRecursive(List<MMX_CLIENT> kullaniciListesi, int? parentKullaniciID)
        {
            foreach (var item in kullaniciListesi.Where(a => a.PARENT_ID == parentKullaniciID).ToList())
            {
                altKullanicilarlabirlikteKullaniciListesi.Add(item);
                AltKullanicilarlaBirlikteKullaniciListesiMetodRecursive(kullaniciListesi, item.ID);
            }
        }

        /// <summary>
        /// Copies the login name and password from the view model onto the stored client and saves
        /// through kullaniciKaydet. It returns 1 or 2 from that call, or 3 when no client has the
        /// ID.
        /// </summary>
        public int KullaniciBilgiGuncelle(VW_001_MMX_CLIENT kullaniciBilgisi)
        {
            int sonuc = 1;
            var kullaniciID = kullaniciBilgisi.ID;
            var kullaniciInDatabase = new BLL_MMX_CLIENT().GetAll(a => a.ID == kullaniciID).FirstOrDefault();
            if (kullaniciInDatabase != null)
            {
                kullaniciInDatabase.SLS_USER_NAME = kullaniciBilgisi.SLSMAN_USERNAME;
                kullaniciInDatabase.SLS_PASSWORD = kullaniciBilgisi.SLSMAN_PASSWORD;
                sonuc = kullaniciKaydet(kullaniciInDatabase);
            }
            else
                sonuc = 3;
            return sonuc;
        }

        /// <summary>
        /// Maps each view row to a MusteriBilgi and posts them all as one JSON form field
        /// "kullanicilarJs", next to "musteriID", to the address in AppSettings "BulutServisAdresi"
        /// plus a fixed API path. No request is sent for an empty input. The response is not
        /// inspected, so the mapped list is returned whether or not the post succeeded. Any
        /// exception yields an empty list.
        /// </summary>
        public async Task<List<MusteriBilgi>> KullanicilariBulutaGonder(string servisAdresleri, List<VW_001_MMX_CLIENT> kullanicilar)
        {
            try
            {
                List<MusteriBilgi> eklenecekKullanicilar = new List<MusteriBilgi>();
                foreach (var item in kullanicilar)
                {
                    MusteriBilgi kullanici = new MusteriBilgi();
                    kullanici.KullaniciAdi = item.SLSMAN_USERNAME;
                    kullanici.Sifre = item.SLSMAN_PASSWORD;
                    kullanici.ServisAdresleri = servisAdresleri;
                    kullanici.Plasiyer = item.CLIENT_NAME;
                    kullanici.Telefon = item.TELNUMBER;
                    kullanici.Mail = "";
                    kullanici.MusteriID = BaseRepository.firmaConfig.CariID;
                    // A null company title is sent as an empty string.
                    kullanici.FirmaAdi = BaseRepository.firmaUnvani ?? "";
                    eklenecekKullanicilar.Add(kullanici);
                }

                if (eklenecekKullanicilar.Count > 0)
                {
                    string eklenecekKullanicilarJSON = JsonConvert.SerializeObject(eklenecekKullanicilar);
                    using (var httpClient = new HttpClient())
                    {
                        string url = (System.Configuration.ConfigurationManager.AppSettings["BulutServisAdresi"] ?? "https://cloud.example") + "/api/Tanimlamalar/KullaniciBilgileriEkle";
                        var formData = new MultipartFormDataContent();
                        formData.Add(new StringContent(BaseRepository.firmaConfig.CariID.ToString()), "musteriID");
                        formData.Add(new StringContent(eklenecekKullanicilarJSON), "kullanicilarJs");

                        await httpClient.PostAsync(url, formData);
                    }


                }
                return eklenecekKullanicilar;
            }
            catch (Exception)
            {
                return new List<MusteriBilgi>(); ;
            }
        }

        public MMX_CLIENT KullaniciGetirID(int kullaniciID)
        {
            // Never returns null; an unknown ID gives a new empty MMX_CLIENT.
            return GetAll(a => a.ID == kullaniciID).FirstOrDefault() ?? new MMX_CLIENT();
        }
        /// <summary>
        /// Reads KULLANICI_OZELLIK.MAIL from each matching client's OZELLIK_JSON and skips clients
        /// whose JSON is empty. If parsing or the lookup throws, the exception is caught and the
        /// addresses collected so far are returned.
        /// </summary>
        public List<string> GetMailFromIDs(List<int> userIDList)
        {
            var sonuc = new List<string>();
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                var users = new BLL_MMX_CLIENT().GetAll(a => userIDList.Contains(a.ID)).ToList();
                foreach (var user in users)
                {
                    if (!string.IsNullOrEmpty(user.OZELLIK_JSON))
                    {
                        // Throws when the JSON lacks KULLANICI_OZELLIK, which ends the loop
                        // through the catch below.
                        var mail = (string)JObject.Parse(user.OZELLIK_JSON)["KULLANICI_OZELLIK"]["MAIL"];
                        sonuc.Add(mail);
                    }

                }
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucMesaji = "Mail adresleri başarıyla alındı";
                islemSonucu.SonucJSON = sonuc;
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucMesaji = ex.Message;

            }
            return sonuc;
        }
    }
}
