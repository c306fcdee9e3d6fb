using OBREVIK.Base;
using OBREVIK.DorsaRel;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace OBREVIK.WebSocket
{
    /// <summary>
    /// Jalvelio web socket server haberleşme sınıfı.
    /// Websocket üzerinden haberleşmeyi kontrol ettiğimiz sınfıdır.
    /// </summary>
    public class WsServerAuth : WebSocketBehavior
    {

        /// <summary>
        /// Web socket server a bağlanıldığı noktada çalışan olaydır.
        /// Bu olayın çalışabilmesi için client tarafında web socket oturumunun açılmış olması gerekir.
        /// Burası client-server arasında(m320 web servisi aracılığı) tanımlı bizim sistemimize 
        /// giriş yapan kullanıcıları listeleyebilmek için neoluştrduğumuz metoddur.
        /// Eğer m320 sistemin bi parçasıysa eğer o kullanıcının hangi kullanıcı olduğunu yukarda belirtilen oturum açma sırasında göndereceği 
        /// kendi id sini bu sisteme gönderecek ve biz de kullanıcının bilgilerini çekip bu listeye ekleyeceğiz.
        /// bu liste daha sonra birebir görüşme ve gönderim yapacağımız offline mesajlar için kullanılacaktır.
        /// </summary>
        protected override void OnOpen()
        {
            // Only connections on /m320 are registered; other paths open without a session entry.
            if (Context.WebSocket.Url.AbsolutePath == "/m320")
            {
                try
                {
                    // The "kb" query value must be an integer user ID. A missing or non-numeric
                    // value throws, and the empty catch leaves the connection unregistered.
                    int kullaniciID = int.Parse(this.Context.QueryString.Get("kb"));
                    // An ID already in the list is not added again. A second connection of the
                    // same user keeps the first SESSION_ID, so messages go to the first
                    // connection.
                    if (BLL_SABIT.m320OturumListesi.Where(a => a.ID == kullaniciID).FirstOrDefault() == null)
                    {
                        VW_001_MMX_CLIENT kullanici = BLL_SABIT.kullaniciListesi.Where(a => a.ID == kullaniciID).FirstOrDefault();
                        if (kullanici != null)
                        {
                            // The JSON round trip copies the user row into a WsMmxClient by
                            // matching property names.
                            WsMmxClient kllnc = JsonConvert.DeserializeObject<WsMmxClient>(JsonConvert.SerializeObject(kullanici));
                            kllnc.SESSION_ID = this.ID;
                            kllnc.WEB_SOCKET_KEY = this.Context.SecWebSocketKey;
                            kllnc.GIRIS_TARIHI = DateTime.Now;
                            BLL_SABIT.m320OturumListesi.Add(kllnc);
                            // After each join, every open session receives the full session list
                            // under tur 1000.
                            new WsServerProvider().SendToClients(BLL_SABIT.m320OturumListesi, JsonConvert.SerializeObject(new { tur = 1000, veri = BLL_SABIT.m320OturumListesi }));



                            // Waiting notifications are sent only when five or fewer exist, and
                            // all of them are removed either way. For example, six waiting
                            // notifications means none are delivered and all six are dropped.
                            var gb = BLL_SABIT.GenelBildirimler.Where(a => a.KULLANICI_ID == kullanici.ID).ToList();
                            foreach (GenelBildirimler bildirim in gb)
                            {

                                if (gb.Count <= 5)
                                {
                                    List<WsMmxClient> target = new List<WsMmxClient>() { kllnc };
                                    new WsServerProvider().SendToClients(target, bildirim.MESAJ);
                                }
                                // Removing from the shared list inside the loop works because gb
                                // is a separate copy made by ToList.
                                BLL_SABIT.GenelBildirimler.Remove(bildirim);
                            }

                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Server a bir mesaj gönderildiğinde çalışan olaydır.
        /// MODUL 1 ise mesaj, gönderen kullanıcının bilgisi eklenerek yetkili (AUTH_ID 1) kullanıcılara gönderilir.
        /// MODUL 2 ve TUR 10 ise mesaj listede belirtilen oturumdaki kullanıcılara gönderilir,
        /// oturumda olmayan kullanıcılar için genel bildirim olarak saklanır; diğer TUR değerlerinde yetkili kullanıcılara gönderilir.
        /// MODUL 3 ise sohbet mesajı alan kullanıcı oturumdaysa ona iletilir ve mesaj kaydedilir;
        /// alan kullanıcı oturumda değilse OneSignal ile bildirim gönderilir.
        /// </summary>
        protected override void OnMessage(MessageEventArgs e)
        {
            base.OnMessage(e);

            // No try/catch here. A malformed payload or a missing MODUL throws out of the handler.
            dynamic data = JsonConvert.DeserializeObject<dynamic>(e.Data);

            int mode = (int)data.MODUL;
            // mevcutOturum is null when OnOpen did not register this user, and KULLANICI_BILGI
            // then serialises as null.
            int kullaniciID = int.Parse(this.Context.QueryString.Get("kb"));
            var mevcutOturum = BLL_SABIT.m320OturumListesi.Where(a => a.ID == kullaniciID).FirstOrDefault();
            if (mode == 1)
            {
                // Goes to every session with AUTH_ID 1, including the sender if it qualifies.
                List<WsMmxClient> target = BLL_SABIT.m320OturumListesi.Where(a => a.AUTH_ID == 1).ToList();
                data.KULLANICI_BILGI = JsonConvert.SerializeObject(mevcutOturum);
                new WsServerProvider().SendToClients(target, JsonConvert.SerializeObject(data));

            }
            else if (mode == 2)
            {
                int tur = (int)data.TUR;
                if (tur == 10)
                {
                    List<WsMmxClient> target;
                    string kullaniciLer = (string)data.KULLANICI_ID_ARRAY;
                    // Expects text such as "[3,7]", giving 3 and 7. An empty "[]" or a stray
                    // space-free non-number makes int.Parse throw.
                    List<int> kullaniciIDList = kullaniciLer.Replace("[", "").Replace("]", "").Split(',').Select(int.Parse).ToList();
                    target = BLL_SABIT.m320OturumListesi.Where(a => kullaniciIDList.Contains(a.ID)).ToList();
                    data.KULLANICI_BILGI = JsonConvert.SerializeObject(mevcutOturum);
                    new WsServerProvider().SendToClients(target, JsonConvert.SerializeObject(data));

                    // Users in the list who have no open session get the same payload stored.
                    // OnOpen delivers it on their next connection.
                    foreach (VW_001_MMX_CLIENT item in BLL_SABIT.kullaniciListesi.Where(a => kullaniciIDList.Contains(a.ID) && !BLL_SABIT.m320OturumListesi.Select(b => b.ID).Contains(a.ID)).ToList())
                    {
                        GenelBildirimler gb = new GenelBildirimler();
                        gb.GUID = Guid.NewGuid().ToString();
                        gb.MESAJ = JsonConvert.SerializeObject(data);
                        gb.KULLANICI_ID = item.ID;
                        BLL_SABIT.GenelBildirimler.Add(gb);

                    }


                }
                else
                {
                    List<WsMmxClient> target = BLL_SABIT.m320OturumListesi.Where(a => a.AUTH_ID == 1).ToList();
                    data.KULLANICI_BILGI = JsonConvert.SerializeObject(mevcutOturum);
                    new WsServerProvider().SendToClients(target, JsonConvert.SerializeObject(data));
                }
            }
            else if (mode == 3)
            {
                // The sender ID is overwritten with this connection's user, so a client cannot
                // choose its own sender.
                var d = data.MESAJ;
                d.GONDEREN_KULLANICI_ID = kullaniciID;
                MMX_SOHBET sohbet = JsonConvert.DeserializeObject<MMX_SOHBET>(JsonConvert.SerializeObject(d));

                int alanKullaniciID = (int)sohbet.ALAN_KULLANICI_ID;
                WsMmxClient mevcutAlanMmxClient = BLL_SABIT.m320OturumListesi.Where(a => a.ID == alanKullaniciID).FirstOrDefault();
                sohbet.ILETILDI = 0;
                if (mevcutAlanMmxClient != null)
                {
                    // A message to oneself is not pushed, and ILETILDI stays 0.
                    if (sohbet.GONDEREN_KULLANICI_ID != alanKullaniciID)
                    {
                        // The whole received envelope is forwarded, not only the chat record.
                        new WsServerProvider().SendToClient("/m320", mevcutAlanMmxClient.SESSION_ID, JsonConvert.SerializeObject(data));
                        sohbet.ILETILDI = 1;
                    }
                }
                sohbet.GORULDU = 0;
                sohbet.TARIH = DateTime.Now;
                // The message is saved whether it was pushed or not. ILETILDI records which case
                // happened.
                new BLL_SOHBET().Add(sohbet);
                // A push notification is sent only when the receiver has no open session. Its
                // failure is ignored after the save.
                if (mevcutAlanMmxClient == null)
                {
                    try
                    {
                        new OneSignal().BildirimGonderKullaniciBazli(alanKullaniciID, sohbet.MESAJ, (int)sohbet.GONDEREN_KULLANICI_ID);
                    }
                    catch
                    {

                    }

                }
            }
        }

        protected override void OnClose(CloseEventArgs e)
        {
            base.OnClose(e);
            int kullaniciID = int.Parse(this.Context.QueryString.Get("kb"));

            // All entries with this user ID are removed, even if another connection of the same
            // user is still open. The remaining sessions then get the updated list.
            BLL_SABIT.m320OturumListesi = BLL_SABIT.m320OturumListesi.Where(a => a.ID != kullaniciID).ToList();
            new WsServerProvider().SendToClients(BLL_SABIT.m320OturumListesi, JsonConvert.SerializeObject(new { tur = 1000, veri = BLL_SABIT.m320OturumListesi }));
        }

        protected override void OnError(WebSocketSharp.ErrorEventArgs e)
        {
            base.OnError(e);
            // Same cleanup as OnClose. A missing "kb" value throws here as well.
            int kullaniciID = int.Parse(this.Context.QueryString.Get("kb"));

            BLL_SABIT.m320OturumListesi = BLL_SABIT.m320OturumListesi.Where(a => a.ID != kullaniciID).ToList();
            new WsServerProvider().SendToClients(BLL_SABIT.m320OturumListesi, JsonConvert.SerializeObject(new { tur = 1000, veri = BLL_SABIT.m320OturumListesi }));

        }

    }
}
