using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DevExpress.XtraPrinting;

namespace PL_WINFORMS.Tests
{
    // Waits for the next document the reporting stand-in writes (what the printer or preview would get).
    public static class Cikti
    {
        /// <summary>
        /// onceki is the last output path seen. The content of the first different path is
        /// returned. Polls every 200 ms and throws TimeoutException after saniye seconds (default
        /// 90).
        /// </summary>
        public static string Sonraki(string onceki, int saniye = 90)
        {
            var sure = Stopwatch.StartNew();
            while (sure.Elapsed.TotalSeconds < saniye)
            {
                string dosya = PrintTool.SonCiktiDosyasi;
                if (dosya != null && dosya != onceki)
                    return File.ReadAllText(dosya);
                Thread.Sleep(200);
            }
            throw new TimeoutException("Rapor çıktısı gelmedi.");
        }
    }
}
