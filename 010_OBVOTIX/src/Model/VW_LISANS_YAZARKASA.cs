/*
 * Row with YAZARKASA_SICIL_NO and SERVIS_ADRESI string properties beside its ID.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_LISANS_YAZARKASA
    {
        public int ID { get; set; }
        public string YAZARKASA_SICIL_NO { get; set; }
        public string SERVIS_ADRESI { get; set; }
    }
}
