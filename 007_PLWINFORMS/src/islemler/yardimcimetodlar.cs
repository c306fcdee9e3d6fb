using PL_WINFORMS;
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace PL_WINFORMS.islemler
{
    public class YardimciMetodlar
    {
        public static string directory = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A missing file yields an empty list rather than an exception.
        /// </summary>
        public List<KdvKisim> KdvOranKisimDoldur()
        {
            FileInfo f = new FileInfo(directory + "/Files/KdvKisim.txt");
            if (f.Exists)
            {
                string text = File.ReadAllText(directory + "/Files/KdvKisim.txt");
                List<KdvKisim> kdvOranlar = JsonConvert.DeserializeObject<List<KdvKisim>>(text);
                // Json.NET returns null when the file holds the JSON literal null, so callers
                // always get a list.
                if (kdvOranlar == null) kdvOranlar = new List<KdvKisim>();
                return kdvOranlar;
            }
            else
            {
                return new List<KdvKisim>();
            }
        }
    }
}
