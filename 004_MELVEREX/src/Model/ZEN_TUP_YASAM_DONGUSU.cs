/*
 * Maps one movement row per card, with source and target warehouses, several required client ids,
 * operation and lot numbers, a barcode text, an optional type and an optional timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_TUP_YASAM_DONGUSU
    {
        [Key]
        public int ID { get; set; }
        public string ACIKLAMA { get; set; }
        /// <summary>
        /// Required int, so every row must carry a value here.
        /// </summary>
        public int DOLUM_ISLEM_ID { get; set; }
        public short? HAREKET_TIPI { get; set; }
        public int? ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        /// <summary>
        /// Both warehouses are non-nullable shorts, so they must be present and must fit in the
        /// smallint range.
        /// </summary>
        public short ISLEM_HEDEF_DEPO { get; set; }
        public short ISLEM_KAYNAK_DEPO { get; set; }
        public string ISLEM_NO { get; set; }
        public string ISLEM_PARTI_NO { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        /// <summary>
        /// All three client ids are required, while ISLEMI_YAPAN_KULLANICI_ID may be null.
        /// </summary>
        public int ISLEM_YAPILAN_CARI_ID { get; set; }
        public int STOK_HAREKET_ID { get; set; }
        public int TESLIM_ALAN_CARI_ID { get; set; }
        public int TESLIM_EDEN_CARI_ID { get; set; }
        public string TUP_BARKOD_NO { get; set; }
        public int TUP_KIMLIK_KART_ID { get; set; }
    }
}
