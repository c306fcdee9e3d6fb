/*
 * A code-built receipt report with three bands. The header shows ?FisNo, ?Tarih and the data field
 * CARI. The detail band prints each data-source row: stock name, quantity with unit, price, VAT
 * and line total. The footer shows parameter totals, the cashier and the data field CARI_DEBIT.
 * The data rows must therefore carry CARI and CARI_DEBIT alongside the line fields, and the caller
 * sets the parameters.
 */
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace PL_WINFORMS.Tasarim
{
    // Yerleşik fiş (tasarım dosyası olmayan "bilgi fişi"): sipariş satırları toplamlarıyla ve hesapFisiYazdir'ın
    // doldurduğu parametreler (ara toplam, iskonto, oran bazında KDV, genel toplam, kasiyer, fiş no, tarih).
    public class siparisFisi : XtraReport
    {
        public siparisFisi()
        {
            Name = "siparisFisi";
            // Every ?name in the expressions below refers to one of these names exactly as
            // written, including the lower-case "kasiyer" and "genelToplam".
            foreach (string ad in new[] { "FisNo", "Tarih", "kasiyer", "AraToplam", "IskontoToplami", "KdvToplam", "ToplamKdv0", "ToplamKdv1", "ToplamKdv8", "ToplamKdv18", "genelToplam" })
                Parameters.Add(new Parameter { Name = ad });

            var baslik = new Band("ReportHeaderBand", "ReportHeader");
            baslik.Controls.Add(new XRLabel { Name = "lblFisNo", Expression = "'Fiş No: ' + ?FisNo" });
            baslik.Controls.Add(new XRLabel { Name = "lblTarih", Expression = "'Tarih: ' + ?Tarih" });
            // CARI is read from the data source rather than from a parameter.
            baslik.Controls.Add(new XRLabel { Name = "lblCari", Expression = "[CARI]" });
            Bands.Add(baslik);

            var detay = new Band("DetailBand", "Detail");
            detay.Controls.Add(new XRLabel { Name = "lblStokAdi", Expression = "[STOCK_NAME]" });
            // Up to three decimals are kept and trailing zeros dropped: 2.5 gives "2.5", 1 gives
            // "1", and 0.1234 gives "0.123". The unit name follows after a space.
            detay.Controls.Add(new XRLabel { Name = "lblMiktar", Expression = "FormatString('{0:0.###}', [AMOUNT]) + ' ' + [UNITLINE_NAME]" });
            detay.Controls.Add(new XRLabel { Name = "lblFiyat", Expression = "FormatString('{0:0.00}', [PRICE])" });
            // The rate is shown with a leading percent sign: a VAT of 18 prints "%18".
            detay.Controls.Add(new XRLabel { Name = "lblKdv", Expression = "'%' + [VAT]" });
            detay.Controls.Add(new XRLabel { Name = "lblSatirToplam", Expression = "FormatString('{0:0.00}', [SATIR_GENEL_TOPLAM])" });
            Bands.Add(detay);

            var alt = new Band("ReportFooterBand", "ReportFooter");
            // Footer amounts use two fixed decimals: 7.5 prints "7.50".
            alt.Controls.Add(new XRLabel { Name = "lblAraToplam", Expression = "FormatString('{0:0.00}', ?AraToplam)" });
            alt.Controls.Add(new XRLabel { Name = "lblIskonto", Expression = "FormatString('{0:0.00}', ?IskontoToplami)" });
            alt.Controls.Add(new XRLabel { Name = "lblKdv1", Expression = "FormatString('{0:0.00}', ?ToplamKdv1)" });
            alt.Controls.Add(new XRLabel { Name = "lblKdv8", Expression = "FormatString('{0:0.00}', ?ToplamKdv8)" });
            alt.Controls.Add(new XRLabel { Name = "lblKdv18", Expression = "FormatString('{0:0.00}', ?ToplamKdv18)" });
            alt.Controls.Add(new XRLabel { Name = "lblKdvToplam", Expression = "FormatString('{0:0.00}', ?KdvToplam)" });
            alt.Controls.Add(new XRLabel { Name = "lblGenelToplam", Expression = "FormatString('{0:0.00}', ?genelToplam)" });
            alt.Controls.Add(new XRLabel { Name = "lblKasiyer", Expression = "'Kasiyer: ' + ?kasiyer" });
            // Like CARI in the header, the balance comes from the data source, not from a
            // parameter.
            alt.Controls.Add(new XRLabel { Name = "lblBakiye", Expression = "'Bakiye: ' + [CARI_DEBIT]" });
            Bands.Add(alt);
        }
    }
}
