/*
 * Web API action filter that, after an action runs, replaces the response body with a
 * gzip-compressed copy when the request lists gzip in Accept-Encoding. Responses without content,
 * or requests that do not ask for gzip, pass through untouched. The whole body is buffered in
 * memory, compressed, and put back with its original content type and a gzip Content-Encoding
 * header.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http.Filters;

namespace PL_WEB_API.Araclar
{
    /// <summary>
    /// Büyük listeleri döndüren eylemlerin yanıtını, istemci kabul ediyorsa (Accept-Encoding: gzip) gzip ile sıkıştırır.
    /// </summary>
    public class GzipCompressionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            var response = actionExecutedContext.Response;
            if (response == null || response.Content == null)
                return;
            var request = actionExecutedContext.Request;
            // Matches the encoding value exactly, so a request naming only other encodings gets
            // the uncompressed body.
            if (!request.Headers.AcceptEncoding.Any(e => e.Value == "gzip"))
                return;

            // Blocks until the whole body is read into memory.
            byte[] icerik = response.Content.ReadAsByteArrayAsync().Result;
            byte[] sikistirilmis;
            using (var ms = new MemoryStream())
            {
                // The inner using disposes the GZipStream before ToArray so the final gzip block
                // is written; leaveOpen true keeps the MemoryStream open for that read.
                using (var gzip = new GZipStream(ms, CompressionMode.Compress, true))
                    gzip.Write(icerik, 0, icerik.Length);
                sikistirilmis = ms.ToArray();
            }

            // The new ByteArrayContent has no content type of its own, so the original one is
            // copied over; other content headers of the original body are not carried across.
            MediaTypeHeaderValue icerikTuru = response.Content.Headers.ContentType;
            response.Content = new ByteArrayContent(sikistirilmis);
            response.Content.Headers.ContentType = icerikTuru;
            response.Content.Headers.ContentEncoding.Add("gzip");
        }
    }
}
