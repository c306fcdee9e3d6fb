/*
 * Maps one wide row per card with no behavior: serial and barcode texts, test and production
 * dates, pressure and size values kept as strings, owner and stock references, and several int or
 * short flags. No validation or derived values exist here, so every rule about these columns lives
 * wherever the entity is written.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_TUP_KIMLIK_KARTI
    {
        [Key]
        public int ID { get; set; }
        public string ACIKLAMA { get; set; }
        /// <summary>
        /// AKTIF, SANAL_TUP, DEGISIM_TUPU and the TORSARO flags are ints, while BARKOD_BASILDI and
        /// similar flags are nullable shorts, so the two groups differ in range and in whether they
        /// allow null.
        /// </summary>
        public int AKTIF { get; set; }
        public short? BARKOD_BASILDI { get; set; }
        public int DEGISIM_FIRMA_ID { get; set; }
        public int DEGISIM_TUPU { get; set; }
        public short? DEPOZITO_DURUMU { get; set; }
        public int DONUSUM_TUP_STOK_ID { get; set; }
        public string EK_BARKOD { get; set; }
        /// <summary>
        /// The test and production dates are nullable, so a card may lack any of them.
        /// </summary>
        public DateTime? GELECEK_TEST_TARIHI { get; set; }
        public short? HAREKET_DURUM_ID { get; set; }
        public int ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        /// <summary>
        /// The pressure, weight, thickness and volume values are stored as strings, not numbers, so
        /// any arithmetic on them needs parsing first.
        /// </summary>
        public string ISLETME_BASINCI { get; set; }
        /// <summary>
        /// Nullable, so a card with no parent loads as null.
        /// </summary>
        public int? PARENT_ID { get; set; }
        public string PI_KONTROL { get; set; }
        public int SANAL_TUP { get; set; }
        public string SERI_NO { get; set; }
        public string SERI_NO_TORSARO { get; set; }
        public string SERI_NO_URETICI { get; set; }
        public short? SIFIR_KULLANILMIS { get; set; }
        public short? SON_DURUM_DEPO_ID { get; set; }
        /// <summary>
        /// The customer, firm and stock references are required ints, while SON_DURUM_DEPO_ID and
        /// TUP_SAHIBI_ID may be null.
        /// </summary>
        public int SON_DURUM_MUSTERI_ID { get; set; }
        public double? SON_GIRIS_GAZ_MIKTAR { get; set; }
        /// <summary>
        /// An optional reference that goes with SON_GIRIS_GAZ_MIKTAR; either one may be null on its
        /// own.
        /// </summary>
        public int? SON_GIRIS_GAZ_MIKTAR_BIRIM_DETAY_ID { get; set; }
        public DateTime? SON_TEST_TARIHI { get; set; }
        public string SON_TEST_YAPAN_KURULUS { get; set; }
        /// <summary>
        /// A non-nullable double, unlike the nullable SON_GIRIS_GAZ_MIKTAR, so every row needs a
        /// value.
        /// </summary>
        public double SON_VERILIS_FIYATI { get; set; }
        public string STANDART_NO { get; set; }
        public string TEST_BASINCI { get; set; }
        public int TORSARO_AKTIF { get; set; }
        public int TORSARO_GONDERILDI { get; set; }
        public string TUP_AGIRLIK { get; set; }
        public string TUP_AGIRLIK_DOLU { get; set; }
        public string TUP_ET_KALINLIGI { get; set; }
        public string TUP_OZELLIK { get; set; }
        public int? TUP_SAHIBI_ID { get; set; }
        public int TUP_STOK_ID { get; set; }
        public string TUP_SU_HACMI { get; set; }
        public string URETICI { get; set; }
        public int URETICI_FIRMA_ID { get; set; }
        public DateTime? URETIM_TARIHI { get; set; }
        public string VANA_BAGLANTI { get; set; }
    }
}
