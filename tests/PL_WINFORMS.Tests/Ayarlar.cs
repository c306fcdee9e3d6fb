using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;

namespace PL_WINFORMS.Tests
{
    // Changes an appSetting of the running test process (the program reads them at each command).
    // Mono builds AppSettings anew from the loaded configuration on each read, .NET Framework hands out one cached
    // read-only collection: each is changed where it lives.
    public static class Ayarlar
    {
        public static void Degistir(string anahtar, string deger)
        {
            const BindingFlags gizli = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
            // Null when the runtime has no configSystem field or no loaded Configuration; the
            // cached-collection path below is then used.
            object sistem = typeof(ConfigurationManager).GetField("configSystem", gizli)?.GetValue(null);
            var yuklu = sistem?.GetType().GetProperty("Configuration", gizli | BindingFlags.Public)?.GetValue(sistem) as Configuration;
            if (yuklu != null)
            {
                // Changes the loaded Configuration that later AppSettings reads are built from.
                // The key must already exist in appSettings.
                yuklu.AppSettings.Settings[anahtar].Value = deger;
                return;
            }
            NameValueCollection ayarlar = ConfigurationManager.AppSettings;
            PropertyInfo saltOkunur = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", gizli);
            // The read-only flag is cleared only for this one write and then restored.
            saltOkunur.SetValue(ayarlar, false);
            ayarlar[anahtar] = deger;
            saltOkunur.SetValue(ayarlar, true);
        }
    }
}
