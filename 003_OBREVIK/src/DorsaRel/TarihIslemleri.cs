using System;

namespace OBREVIK.DorsaRel
{
    /// <summary>
    /// Logo kayıtlarına yazılacak tarihleri hazırlar.
    /// Logo, fiş/satır tarihini (DATE_) saatsiz tutar, saati ayrı alanda (FTIME/TIME) Ortak.ZamanGetir ile saklar.
    /// </summary>
    public static class TarihIslemleri
    {
        /// <summary>
        /// Tarih verilmezse şimdiki zamanı alır. saatiKoru false ise yalnızca gün kısmını (00:00:00) döndürür;
        /// true ise saat, dakika ve saniyeyi de korur (salise atılır, SQL datetime'a uygun).
        /// </summary>
        public static DateTime TarihGetir(DateTime? tarih, bool saatiKoru = false)
        {
            // A null date means "now", taken from the server clock in local time.
            DateTime t = tarih ?? DateTime.Now;
            if (!saatiKoru)
                return t.Date;
            // Rebuilding from the parts drops milliseconds but keeps Kind, so 14:30:15.678 becomes
            // 14:30:15.
            return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second, t.Kind);
        }
    }
}
