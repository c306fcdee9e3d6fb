/*
 * Settings tree rooted at AyarEntityM120. kullanici and genel start as new objects, while sanalPos
 * and each provider entry inside SanalPos start null and must be created or null-checked before
 * use. aktifOdemeSistemi defaults to 1.
 */
namespace MELVEREX.Entities
{
    public class AyarEntityM120
    {
        public SanalPos sanalPos{ get; set; }
        public M120KullaniciAyar kullanici { get; set; } = new M120KullaniciAyar();
        public Genel genel { get; set; } = new Genel();
    }

    public class SanalPos
    {
        public TopicEnt topic1 { get; set; }
        public NetTahsilat netTahsilat { get; set; }
        public Sipay sipay { get; set; }
        public Akbank akbank { get; set; }
        public ToslaAyar tosla { get; set; }
        public int aktifOdemeSistemi { get; set; } = 1;
    }

    public class TopicEnt
    {
        public string width { get; set; }
        public string height { get; set; }
        public string content { get; set; }
        public string webContent { get; set; }
    }
}
