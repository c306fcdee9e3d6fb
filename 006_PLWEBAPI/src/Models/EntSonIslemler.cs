/*
 * Data holder for one past order or invoice line of a client: date, stock, quantity with its unit
 * references, prices, tax, three discounts, currency and line note.
 */
using System;

namespace PL_WEB_API.Models
{
    /// <summary>
    /// Carinin son sipariş/fatura satırları (MusteriController.MusteriBazliSonIslemler).
    /// </summary>
    public class EntSonIslemler
    {
        /// <summary>
        /// The only nullable field, so a line without a date keeps null here.
        /// </summary>
        public DateTime? TARIH { get; set; }
        public int STOK_ID { get; set; }
        public double MIKTAR { get; set; }
        public int MIKTAR_BIRIM_ID { get; set; }
        public int MIKTAR_BIRIM_DETAY_ID { get; set; }
        public double ANA_BIRIM_DEGER { get; set; }
        public double BIRIM_DEGER1 { get; set; }
        public double BIRIM_FIYAT { get; set; }
        public double KDV { get; set; }
        /// <summary>
        /// Held as an int flag rather than a bool.
        /// </summary>
        public int KDV_DAHIL { get; set; }
        public double ISKONTO1 { get; set; }
        public double ISKONTO2 { get; set; }
        public double ISKONTO3 { get; set; }
        public int DOVIZ_TURU { get; set; }
        public string SATIR_ACIKLAMA { get; set; }
    }
}
