/*
 * Flat data object for one address entry, with integer ids for the record, its user and its place,
 * and text fields for label, address, directions, contact phone and NAV.
 */
namespace OBVOTIX.Entities
{
    using OBVOTIX.Model;

    public partial class LS_AdresModel
    {
        public int ID { get; set; }

        public int KULLANICI_ID { get; set; }

        public int YER_ID { get; set; }

        public string ADRES_TANIMI { get; set; }

        public string ADRES { get; set; }

        public string ADRES_TARIFI { get; set; }

        public string ILETISIM_TEL { get; set; }

        public string NAV { get; set; }
    }

}
