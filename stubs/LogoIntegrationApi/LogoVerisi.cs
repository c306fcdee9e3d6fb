// Part of the Logo integration API stand-in (see Program.cs): its data file, read at start and again on
// /api/Sistem/Sifirla. Rows carry the columns of the Logo tables / procedure results GALROTRO reads
// (L_UNITSETF, L_UNITSETL, SP_LG_ITEMS, SP_LG_ITMUNITA, SP_LG_PRCLIST); each has its LOGICALREF.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LogoIntegrationApi
{
    public class LogoVerisi
    {
        public List<Kullanici> users = new List<Kullanici>();
        public List<JObject> unitSets = new List<JObject>();
        public List<JObject> unitSetLines = new List<JObject>();
        public List<JObject> items = new List<JObject>();
        public List<JObject> itemUnits = new List<JObject>();
        public List<JObject> prices = new List<JObject>();

        public static LogoVerisi Oku(string dosya)
        {
            return JsonConvert.DeserializeObject<LogoVerisi>(File.ReadAllText(dosya));
        }
    }

    public class Kullanici { public string userName, password; }
}
