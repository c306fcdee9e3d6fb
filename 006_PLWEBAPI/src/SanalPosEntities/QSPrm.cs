using System;

namespace SanalPosEntities
{
    /// <summary>
    /// Ödeme sayfasına gelen ödeme bilgileri (sorgu parametresi "spd"; bkz. PL_WEB_API.aspx.Sanalpos.Araclar.qsPrm).
    /// Tur: 0 banka hesabına kredi kartı tahsilatı, 1 tahsilat kaydı (MMX_COLLECTION_PAYMENT), 2 sipariş ödemesi,
    /// 3 sipariş ödemesi ve virman carisine tahsilat. Uygulama 2: Melridex paket/lisans satın alma.
    /// </summary>
    [Serializable]
    public class QSPrm
    {
        public string settingName { get; set; }
        public string IslemNo { get; set; }
        /// <summary>
        /// Decimal keeps the amount exact until it is formatted for the bank.
        /// </summary>
        public decimal Tutar { get; set; }
        public string Aciklama { get; set; } = "";
        public int Uygulama { get; set; }
        public int MelridexModulID { get; set; }
        public int CariID { get; set; }
        public int Tur { get; set; }
        /// <summary>
        /// Defaults to -1 rather than 0 when unset. virmanCarisi does the same and is read for Tur
        /// 3.
        /// </summary>
        public int bankId { get; set; } = -1;
        public int virmanCarisi { get; set; } = -1;
        public int salesmanRef { get; set; }
        public int branch { get; set; }
        public int department { get; set; }
    }
}
