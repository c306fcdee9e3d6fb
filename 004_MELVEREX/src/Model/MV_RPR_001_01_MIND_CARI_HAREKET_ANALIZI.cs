/*
 * Entity keyed by a non-generated LOGICALREF that combines nullable BORC and ALACAK doubles, a
 * nullable HAREKET_TARIHI, several MUSTERI_ strings, SEHIR and ULKE, and short codes such as
 * AKTIFLIK, IPTAL and TR_CODE.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public short AKTIFLIK { get; set; }
        /// <summary>
        /// ALACAK and BORC are separate nullable doubles, and null differs from 0, so any sum over
        /// them must handle both cases.
        /// </summary>
        public double? ALACAK { get; set; }
        public double? BORC { get; set; }
        public string HAREKET_OZEL_KODU { get; set; }
        public DateTime? HAREKET_TARIHI { get; set; }
        public short IPTAL { get; set; }
        public short MODUL_NUMARASI { get; set; }
        public string MUSTERI_ADI { get; set; }
        public int MUSTERI_ID { get; set; }
        public string MUSTERI_KODU { get; set; }
        public string MUSTERI_OZEL_KOD { get; set; }
        public string MUSTERI_OZEL_KOD_2 { get; set; }
        /// <summary>
        /// SATIS_ELEMAN_ID is nullable, while MUSTERI_ID is required.
        /// </summary>
        public int? SATIS_ELEMAN_ID { get; set; }
        public string SEHIR { get; set; }
        public short TR_CODE { get; set; }
        public string ULKE { get; set; }
    }
}
