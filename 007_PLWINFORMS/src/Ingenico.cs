/*
 * Builds GMP3 request structs for one sale line and for a cash or open-account payment. Prices and
 * payment amounts are converted to hundredths and quantities to thousandths, each rounded half
 * away from zero before the unsigned cast.
 */
using System;

namespace PL_WINFORMS
{
    // Bir satışın GMP3 isteklerini kurar: bir departmandaki ürün, nakit (veya cari) ödeme.
    // Tutarlar cihaza kuruş, miktarlar binde bir birimle gider.
    public class Ingenico
    {
        public class ST_ITEM : GmpSampleSim.ST_ITEM
        {
        }

        public class ST_PAYMENT_REQUEST : GmpSampleSim.ST_PAYMENT_REQUEST
        {
        }

        public ST_ITEM urunAyarla(int deptIndex, decimal fiyat, decimal miktar, string stokAdi, string barkod, string birimAdi)
        {
            return new ST_ITEM
            {
                deptIndex = (byte)Math.Max(0, deptIndex),
                amount = (uint)Math.Round(fiyat * 100, MidpointRounding.AwayFromZero),
                count = (uint)Math.Round(miktar * 1000, MidpointRounding.AwayFromZero),
                name = stokAdi,
                barcode = barkod,
                unitName = birimAdi
            };
        }

        public ST_PAYMENT_REQUEST[] nakitOdemeAyarla(decimal tutar, bool cariAktarim)
        {
            return new[]
            {
                new ST_PAYMENT_REQUEST
                {
                    // When cariAktarim is true, the open-account type and "CARI" are used;
                    // otherwise the cash TL type and "NAKIT".
                    typeOfPayment = cariAktarim ? GmpSampleSim.EPaymentType.PAYMENT_OPEN_ACCOUNT : GmpSampleSim.EPaymentType.PAYMENT_CASH_TL,
                    payAmount = (uint)Math.Round(tutar * 100, MidpointRounding.AwayFromZero),
                    description = cariAktarim ? "CARI" : "NAKIT"
                }
            };
        }
    }
}
