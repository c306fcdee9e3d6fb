/*
 * Entity row holding a PaketAdi text and a nullable UygulamaID integer.
 */
namespace ELMETO
{
    using System;
    
    public partial class Tbl_UygulamaPaket
    {
        public int ID { get; set; }
        public Nullable<int> UygulamaID { get; set; }
        public string PaketAdi { get; set; }
    }
}
