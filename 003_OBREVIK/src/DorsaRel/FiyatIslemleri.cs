/*
 * Computes line pricing from unit price, quantity, VAT rate and three cascading discount
 * percentages. Transaction type 1 works on VAT-exclusive prices and adds VAT on top. Type 3 works
 * on VAT-inclusive prices and extracts VAT from them. The results come back in an EntFiyat.
 */
using MELVEREX.Entities.Objects;
using System;

namespace OBREVIK.DorsaRel
{
    public class FiyatIslemleri
    {
        public EntFiyat FiyatHesapla(decimal birimFiyat, decimal miktar, decimal kdv, decimal iskonto1, decimal iskonto2, decimal iskonto3, int hane, short vatInc, int islemTipi)
        {
            EntFiyat ent = new EntFiyat();
            decimal Toplam, Toplam_Iskonto, ToplamIskontolu, Iskonto_1, Iskonto_2, Iskonto_3, KdvTutari, GenelToplam;
            // Type 1 with a VAT-inclusive price (vatInc 1) strips VAT first, so 118 at 18% becomes
            // 100.
            if (islemTipi == 1)
            {
                if (vatInc == 1)
                {
                    decimal ad = 1 + (kdv / 100);
                    if (ad > 0)
                    {
                        birimFiyat = birimFiyat / ad;
                    }
                }
            }
            else if (islemTipi == 3)
            {
                // Type 3 with a VAT-exclusive price (vatInc 0) adds VAT, so both types continue
                // from the price basis they expect.
                if (vatInc == 0)
                {
                    decimal ad = 1 + (kdv / 100);
                    if (ad > 0)
                    {
                        birimFiyat = birimFiyat * ad;
                    }
                }
            }
            Toplam = birimFiyat * miktar;
            Toplam_Iskonto = 0;
            // Each discount applies to the amount left after the previous one: with 200, 10% and
            // 10%, the discounts are 20 and 18, leaving 162.
            Iskonto_1 = Toplam * (iskonto1 / 100);
            decimal scope = Toplam - Iskonto_1;
            Iskonto_2 = scope * (iskonto2 / 100);
            decimal next = scope - Iskonto_2;
            Iskonto_3 = (next * (iskonto3 / 100));
            Toplam_Iskonto = Iskonto_1 + Iskonto_2 + Iskonto_3;
            ToplamIskontolu = Toplam - Toplam_Iskonto;
            // For type 3 the net already includes VAT, so VAT is extracted: 118 at 18% gives 18.
            KdvTutari = islemTipi == 3 ? (ToplamIskontolu * kdv) / (100 + kdv) : (ToplamIskontolu * kdv) / 100;
            GenelToplam = 0;
            // For any type other than 1 or 3, GenelToplam stays 0.
            if (islemTipi == 1)
            {
                GenelToplam = ToplamIskontolu + ((ToplamIskontolu * kdv) / 100);
            }
            else if (islemTipi == 3)
            {
                GenelToplam = ToplamIskontolu;
            }
            // Line amounts round to hane decimals, but the grand total and VAT always round to 2.
            ent.TOPLAM = Math.Round(Toplam, hane);
            ent.TOPLAM_ISKONTO = Math.Round(Toplam_Iskonto, hane);
            ent.ARATOPLAM = Math.Round(ToplamIskontolu, hane);
            ent.GENELTOPLAM = Math.Round(GenelToplam, 2);
            ent.TOPLAM_KDV = Math.Round(KdvTutari, 2);
            ent.KDV_ORANI = kdv;
            return ent;
        }
    }
}
