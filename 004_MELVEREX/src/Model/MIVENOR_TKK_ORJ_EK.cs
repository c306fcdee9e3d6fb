/*
 * Holds extra values for one StokKodu, which is itself a string of at most 50 characters. Every
 * Tup field except TupTestTarihi is text, capped at 50 characters or, for TupDurum, 250, so no
 * numeric format is enforced. TupTestTarihi is the only date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class MIVENOR_TKK_ORJ_EK
    {
        public Int32 ID { get; set; }
        [StringLength(50)]
        public string StokKodu { get; set; }
        [StringLength(50)]
        public string TupTestBasinci { get; set; }
        [StringLength(50)]
        public string TupStandartNo { get; set; }
        [StringLength(50)]
        public string TupPiKontrol { get; set; }
        [StringLength(50)]
        public string TupVanaDisOlcusu { get; set; }
        [StringLength(250)]
        public string TupDurum { get; set; }
        [StringLength(50)]
        public string TupEtKalinligi { get; set; }
        [StringLength(50)]
        public string TupAgirligi { get; set; }
        public DateTime? TupTestTarihi { get; set; }
        [StringLength(250)]
        public string SonTestYapan { get; set; }
        [StringLength(50)]
        public string TupIsletmeBasinci { get; set; }
        [StringLength(250)]
        public string MalzemeKodu { get; set; }
        [StringLength(250)]
        public string MalzemeTanimi { get; set; }
        
    }
}
