namespace OBREVIK
{
    /// <summary>
    /// Bir belge satırında kullanılan seri/lot: girişin hareket kaydı (LOGICALREF), seri/lot kartı (SLREF),
    /// girişteki miktar ve bu belgede kullanılacak miktar (sipariş detayının SERI_LOT_JSON alanı).
    /// </summary>
    public class EntSeriLotBelge
    {
        public int LOGICALREF { get; set; }
        public int SLREF { get; set; }
        public double AMOUNT { get; set; }
        /// <summary>
        /// Both quantities are doubles, so fractional amounts are allowed.
        /// </summary>
        public double KULLANILACAK_MIKTAR { get; set; }
    }
}
