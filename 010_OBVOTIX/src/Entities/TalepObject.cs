/*
 * Bundles one request value of any type with its action movement view rows and an HTML table
 * string.
 */
namespace OBVOTIX.Entities
{
    using System.Collections.Generic;
    using OBVOTIX.Model;

    public partial class TalepObject
    { 
        public object TALEP { get; set; }

        public List<VW_AKSIYON_HAREKET> TALEP_HAREKETLERI { get; set; }

        public string HTML_TABLE { get; set; }
    }

}
