/*
 * Row shape whose optional values are nullable short, double and int, while the ids are plain int.
 */
namespace MELVEREX.Entities
{
    public class ZEN_SP_TUP_GAZ_KULLANIM_Result
    {
        public short? ADR_AKTIF { get; set; }
        public int GAZ_BIRIM_SET_ID { get; set; }
        public double? GAZ_DONUSUM1 { get; set; }
        public double? GAZ_DONUSUM2 { get; set; }
        public int ID { get; set; }
        public double? KULLANIM_MIKTARI { get; set; }
        /// <summary>
        /// A short rather than bool, so compare it numerically and handle null.
        /// </summary>
        public short? LOGO_CARPANI_KULLAN { get; set; }
        public int? SIRA { get; set; }
        public int TUP_BIRIM_SET_ID { get; set; }
    }
}
