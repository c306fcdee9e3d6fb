namespace MELVEREX.Entities
{
    public class ZEN_SP_TUP_GAZ_KULLANIM_Result
    {
        public string ADR_AKTIF { get; set; }
        public int GAZ_BIRIM_SET_ID { get; set; }
        public string GAZ_DONUSUM1 { get; set; }
        public string GAZ_DONUSUM2 { get; set; }
        public int ID { get; set; }
        public string KULLANIM_MIKTARI { get; set; }
        public string LOGO_CARPANI_KULLAN { get; set; }
        public string SIRA { get; set; }
        public int TUP_BIRIM_SET_ID { get; set; }
    }
}
