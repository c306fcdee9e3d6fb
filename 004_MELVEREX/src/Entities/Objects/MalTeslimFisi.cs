/*
 * Nests three data types: per-line item rows, footer totals, and serial numbers grouped under a
 * TR_CODE. The outer class has no members of its own, so it only serves as a container for these
 * names.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities.Objects
{
    public class MalTeslimFisi
    {
        /// <summary>
        /// Quantities are double while price, tax rate and the three discounts are decimal, so
        /// arithmetic that mixes them needs explicit casts.
        /// </summary>
        public class MalTeslimFisiKalemler
        {
            public double ADET { get; set; }
            public double GAZ_MIKTAR_GIREN { get; set; }
            public double GAZ_MIKTAR_CIKAN { get; set; }
            public double TUP_ADETI { get; set; }
            public string STOK_ADI { get; set; }
            public string GAZ_STOK_ADI { get; set; }
            public string BARKOD { get; set; }
            public string BIRIM_ADI { get; set; }
            public string GAZ_BIRIM_ADI { get; set; }
            public string GAZ_STOK_KODU { get; set; }
            public string STOK_KODU { get; set; }
            public string TR_CODE { get; set; }
            public string SERI_NO { get; set; }
            public decimal FIYAT { get; set; }
            public string SPECODE2 { get; set; }
            public string TUPSAHIBI { get; set; }
            public string SPECODE { get; set; }
            public double TE_TUP_ADET { get; set; }
            public double TA_TUP_ADET { get; set; }
            public string STOK_ADI2 { get; set; }
            public int GAZ_STOK_ID { get; set; }
            public int TUP_STOK_ID { get; set; }
            /// <summary>
            /// TA_TUP_ID is the only nullable id here; GAZ_STOK_ID and TUP_STOK_ID default to 0.
            /// </summary>
            public int? TA_TUP_ID { get; set; }
            public string CARI_KODU { get; set; }
            public decimal KDV_ORANI { get; set; }
            /// <summary>
            /// KDV_DAHIL is a short rather than a bool, so any integer in its range can be stored.
            /// </summary>
            public short KDV_DAHIL { get; set; }
            public decimal ISKONTO1 { get; set; }
            public decimal ISKONTO2 { get; set; }
            public decimal ISKONTO3 { get; set; }
            public string UN_NUMARASI { get; set; }
            public string SINIFI { get; set; }
            public string ETIKETLER { get; set; }
            public string PAKETLEME_GRUBU { get; set; }
            public string TUNEL_KISITLAMA_KODU { get; set; }
            public string SINIFLANDIRMA_KODU { get; set; }
            /// <summary>
            /// This nested EntFiyat object stays null until it is assigned.
            /// </summary>
            public EntFiyat SATIR_FIYAT_BILGISI { get; set; }
            public string ACIKLAMA2 { get; set; }
            public string NAME2 { get; set; }
            public string NAME3 { get; set; }
            public string NAME4 { get; set; }
        }
        /// <summary>
        /// Serial numbers are held as single strings next to separate double counts, and nothing
        /// here keeps a count in step with its string.
        /// </summary>
        public class MalTeslimFisiAltBilgiler
        {
            public string GIREN_SERI_NOLAR { get; set; }
            public string CIKAN_SERI_NOLAR { get; set; }
            public double GIREN_SERI_NO_ADET { get; set; }
            public double CIKAN_SERI_NO_ADET { get; set; }
            public double TOPLAM_TUP_ADETI { get; set; }
        }

        /// <summary>
        /// Pairs a TR_CODE with its list of serial numbers; the list starts null.
        /// </summary>
        public class MalTeslimFisiAltBilgiGroup
        {
            public string TR_CODE { get; set; }
            public List<string> SERI_NOLAR { get; set; }
        }
    }
}
