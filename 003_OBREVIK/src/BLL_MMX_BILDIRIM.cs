/*
 * Handles notification records, sends SMS messages over HTTP, and runs a phone verification
 * exchange. Notifications are added or updated by ID, deleted by ID, and searched per client with
 * raw SQL against a table whose name includes the configured firm number. A call to
 * TelefonDogrulama with an empty code generates a six-digit code, texts it through SmsGonder and
 * remembers it. A later call with a code checks it and returns "1" on a match and "-1" otherwise.
 * Pending codes live in a static list that every instance shares within the process.
 */
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Text;
using System.Net;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace OBREVIK
{
    public class BLL_MMX_BILDIRIM : BllBaseAbstract<MMX_001_BILDIRIM>
    {
        /// <summary>
        /// Holds at most one pending entry per phone. An entry is removed on a correct code, on the
        /// third wrong attempt, or when a new code is requested.
        /// </summary>
        static List<EntTelefonDogrulama> telefonDogrulamaList = new List<EntTelefonDogrulama>();//telefon dogrulama icin 
        /// <summary>
        /// Bildirim nesnesinin id otomatik artıyorsa eklenir artmıyorsa gelen nesne ile guncellenir.
        /// </summary>
        /// <param name="bildirim"></param>
        public void BildirimEkleGuncelle(MMX_001_BILDIRIM bildirim)
        {
            // A positive ID is treated as an existing row to update, and zero or a negative ID as
            // a new row.
            if (bildirim.ID > 0)
            {
                new BLL_MMX_BILDIRIM().Update(bildirim);
            }
            else
            {
                new BLL_MMX_BILDIRIM().Add(bildirim);
            }
        }

        /// <summary>
        /// Bildirim Siler
        /// </summary>
        /// <param name="bildirimID"></param>
        public void BildirimSil(int bildirimID)
        {
            var kayit = new BLL_MMX_BILDIRIM().GetAll(a => a.ID == bildirimID).FirstOrDefault();
            new BLL_MMX_BILDIRIM().Delete(kayit);
        }

        /// <summary>
        /// Gelen kullanicı ıd ile ilgili bildirimleri getirir. 
        /// Like sorgusunda % işareti kullanılabilmesi için aratırlan değerde virgül ve köşeli parantezler kulanıldı.
        /// </summary>
        /// <param name="clientID"></param>
        public List<MMX_001_BILDIRIM> BildirimleriGetirKullaniciBazli(string clientID)
        {
            MELVEREX.Model.A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr);
            // Brackets in the stored JSON array become commas so that every id is wrapped in
            // commas. For example, "[3,12]" becomes ",3,12,", so client "12" matches ",12," but
            // client "1" does not. A null clientID is sent as an empty string.
            string query = "SELECT * FROM MMX_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_BILDIRIM WHERE REPLACE(REPLACE(MMX_CLIENT_JSON_ARRAY, '[',','),']',',') LIKE '%,' + @clientID + ',%'";
            var data = db.Database.SqlQuery<MELVEREX.Model.MMX_001_BILDIRIM>(query, new SqlParameter("@clientID", clientID ?? "")).ToList();
            return data;
        }

        public bool SmsGonder(string target, string message, string username, string password, string originator)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    // The base address comes from the SmsServisAdresi app setting, with a fixed
                    // fallback. Credentials, message, sender title and number all travel in the
                    // query string, and the credentials go in a Basic Authorization header too.
                    string url = (System.Configuration.ConfigurationManager.AppSettings["SmsServisAdresi"] ?? "http://sms.telsam.com.tr:9587") + "/direct?cmd=sendsms&kullanici=" + username + "&sifre=" + password + "&mesaj=" + message + "&baslik=" + originator + "&gsm=" + target + "&nlss=1";
                    using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                    {
                        var authenticationBytes = Encoding.UTF8.GetBytes(username + ":" + password);
                        var auth = Convert.ToBase64String(authenticationBytes);
                        request.Headers.Add("Authorization", "Basic " + auth);
                        // Blocks on the async calls. Only HTTP 200 counts as sent, and any
                        // exception returns false.
                        HttpResponseMessage response = client.SendAsync(request).Result;
                        string jsonString = response.Content.ReadAsStringAsync().Result;
                        if (response.StatusCode == HttpStatusCode.OK)
                            return true;
                        else
                            return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        public string TelefonDogrulama(string telefonNo, string dogrulamaKodu)
        {
            // Only 10-character numbers are processed, and any other length returns "-1".
            if (telefonNo.Length == 10)
            {
                string retVal = "";
                // An unknown phone gets a fresh blank entry that is not in the list. Its null code
                // never equals a non-empty code, so checking it returns "-1".
                EntTelefonDogrulama myDetail = telefonDogrulamaList.FirstOrDefault(a => a.Telefon == telefonNo);
                if (myDetail == null)
                {
                    myDetail = new EntTelefonDogrulama();
                }

                // A non-empty code means verify. An empty code means request a new code.
                if (dogrulamaKodu.Length > 0)
                {
                    if (myDetail.DogrulamaKodu == dogrulamaKodu)
                    {
                        telefonDogrulamaList.Remove(myDetail);
                        return "1";
                    }
                    else
                    {
                        // Pre-increment makes the third wrong attempt remove the entry, so later
                        // attempts fall to the blank-entry case.
                        if (++myDetail.HataliDeneme >= 3)
                            telefonDogrulamaList.Remove(myDetail);
                        return "-1";
                    }
                }
                else
                {
                    // Only an entry found in the list has Telefon set, so requesting again
                    // replaces any pending code.
                    if (myDetail.Telefon != null)
                    {
                        telefonDogrulamaList.Remove(myDetail);
                    }
                    
                    dogrulamaKodu = GuvenliRastgeleSayi(100000, 999999).ToString();
                    // "-99" is returned whether or not the SMS went out, but the code is stored
                    // only when SmsGonder succeeds.
                    retVal = "-99";
                    if (SmsGonder(telefonNo, "Uygulama doğrulama kodunuz : " + dogrulamaKodu, "SMS_KULLANICI_ADI", "SMS_SIFRE", "ORNEKBASLIK"))
                    {
                        telefonDogrulamaList.Add(new EntTelefonDogrulama()
                        {
                            Telefon = telefonNo,
                            DogrulamaKodu = dogrulamaKodu
                        });
                    }
                    return retVal;
                }

            }
            return "-1";
        }

        private static int GuvenliRastgeleSayi(int min, int max)
        {
            using (var rng = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                rng.GetBytes(buffer);
                uint deger = BitConverter.ToUInt32(buffer, 0);
                // The modulus excludes max: deger % 899999 gives 0..899998, so the result is
                // 100000..999998, always six digits.
                return (int)(min + deger % (uint)(max - min));
            }
        }
    }
}
