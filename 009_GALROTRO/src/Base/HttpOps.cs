/*
 * Sends authenticated GET and form-encoded POST requests to an API whose base address and client
 * id come from integration settings loaded in the constructor. Both methods prefix the path with
 * the base address and "/api", append a query string with an empty firma_donem and the client id,
 * and send the shared bearer token. On a 401 they fetch a new token from the "/token" endpoint
 * with a password grant, set a per-thread flag and call themselves once with the original path.
 * Settings, token and HttpClient are static, so every instance shares them, and the settings stay
 * null until an instance has been constructed.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using OBVOTIX.Model;
using GALROTRO.Entegrasyon;

namespace GALROTRO.Base
{
    public class HttpOps
    {
        
        public HttpOps()
        {
            // Loads the settings row for argument 1 into the static field, replacing whatever an
            // earlier instance loaded.
            apiSettings = new BLL_API_ENTEGRASYON().TurBazliEntegrasyonAyarGetir(1);
        }

        /// <summary>
        /// Shared by all instances and threads; it stays empty until getAccessToken stores a token
        /// after a 401 response.
        /// </summary>
        public static string accessToken = "";
        private static TBL_API_ENTEGRASYON apiSettings;
        private static readonly HttpClient client = new HttpClient();
        /// <summary>
        /// ThreadStatic gives each thread its own flag, defaulting to false, so each call allows at
        /// most one nested retry after a 401 without affecting other threads.
        /// </summary>
        [ThreadStatic]
        private static bool tokenRetried;

        public string HttpPost(string url, Dictionary<string, string> param)
        {
            string content = "";
            // The original path is kept so the retry can rebuild the full address from scratch.
            string myUrl = url;

            url = apiSettings.IP_ADRES + "/api" + url;
            url = url + "?firma_donem=&client_id=" + apiSettings.KULLANICI_ID;
            // The header is set on the shared HttpClient, so it applies to every later request
            // made through it.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            List<string> keyValue = new List<string>();

            // Both key and value are URL-encoded, e.g. {"a b": "1&2"} becomes "a+b=1%262";
            // TryGetValue always succeeds because the keys come from the same dictionary.
            foreach (var keyPair in param.Keys)
            {
                param.TryGetValue(keyPair, out string val);
                string kvp = WebUtility.UrlEncode(keyPair) + "=" + WebUtility.UrlEncode(val);
                keyValue.Add(kvp);
            }

            var httpContent = new StringContent(string.Join("&", keyValue), null, "application/x-www-form-urlencoded");
            var response = client.PostAsync(url, httpContent).GetAwaiter().GetResult();
            // For any status but 401, or a 401 on the retried call, the body is returned as text,
            // so HTTP errors reach the caller as response content rather than exceptions.
            if (response.StatusCode != HttpStatusCode.Unauthorized || tokenRetried)
            {
                content = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
            else
            {
                // The shared token is refreshed before retrying; the finally block resets the flag
                // so later calls on this thread can retry again even if the retry throws.
                getAccessToken();
                tokenRetried = true;
                try
                {
                    content = HttpPost(myUrl, param);
                }
                finally
                {
                    tokenRetried = false;
                }
            }

            return content;
        }

        // Http Get request to a provided url with an auth token returning a string response
        public string HttpGet(string url)
        {
            string content = "";
            string myUrl = url;

            url = apiSettings.IP_ADRES + "/api" + url;
            url = url + "?firma_donem=&client_id=" + apiSettings.KULLANICI_ID.ToString();

            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = "GET";
                request.Accept = "application/json, application/octet-stream";
                request.Headers.Add("Authorization", "Bearer " + accessToken);
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                // GetResponse throws WebException for error status codes, so those responses are
                // handled in the catch below.
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    content = reader.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                var errorResponse = (HttpWebResponse)ex.Response;

                // With no response at all, such as a connection failure, the exception message is
                // returned in place of a body.
                if (errorResponse == null)
                {
                    content = ex.Message;
                }
                else if (errorResponse.StatusCode == HttpStatusCode.Unauthorized && !tokenRetried)
                {
                    getAccessToken();
                    tokenRetried = true;
                    try
                    {
                        content = HttpGet(myUrl);
                    }
                    finally
                    {
                        tokenRetried = false;
                    }
                }
                else
                {
                    // Other error statuses, or a 401 on the retried call, return the server's
                    // error body.
                    StreamReader reader = new StreamReader(errorResponse.GetResponseStream());
                    content = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Failures inside the try that are not WebException, such as a malformed URL, come
                // back as the message text.
                content = ex.Message.ToString();
            }

            return content;
        }

        /// <summary>
        /// Posts a password grant using the settings' user name and password, both URL-encoded, and
        /// stores the reply's access_token in the shared static field; nothing here catches
        /// failures.
        /// </summary>
        private void getAccessToken()
        {
            string tokenUrl = apiSettings.IP_ADRES + "/token";

            HttpWebRequest tokenRequest = WebRequest.Create(new Uri(tokenUrl)) as HttpWebRequest;
            tokenRequest.Method = "POST";
            tokenRequest.ContentType = "application/x-www-form-urlencoded";
            tokenRequest.Accept = "application/json";
            var grant_type = Encoding.UTF8.GetBytes("grant_type=password&username=" + WebUtility.UrlEncode(apiSettings.KULLANICI_ADI) + "&password=" + WebUtility.UrlEncode(apiSettings.KULLANICI_SIFRE));
            // ContentLength is set to the exact byte count before the request stream is opened and
            // those bytes are written.
            tokenRequest.ContentLength = grant_type.Length;

            using (Stream stream = tokenRequest.GetRequestStream())
            {
                stream.Write(grant_type, 0, grant_type.Length);
            }
            string responseString = null;

            using (HttpWebResponse webResponse = tokenRequest.GetResponse() as HttpWebResponse)
            {
                StreamReader reader = new StreamReader(webResponse.GetResponseStream());
                responseString = reader.ReadToEnd();
            }

            var deserializedOutput = JsonConvert.DeserializeObject<dynamic>(responseString);
            accessToken = deserializedOutput.access_token;
        }


    }
}
