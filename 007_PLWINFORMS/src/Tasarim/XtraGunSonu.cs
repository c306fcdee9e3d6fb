/*
 * A day-end report built entirely in code, with no layout file. bindingSource1 is its data source,
 * and the detail band prints one row per record: its type, salesperson and amount. The header
 * shows the Tarih parameter, and the footer shows six total parameters with two decimals. Callers
 * fill bindingSource1 and set the parameters before printing.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace PL_WINFORMS.Tasarim
{
    // Gün sonu raporu: işlem tipi ve plasiyer bazında toplamlar (bindingSource1 listeler, bindingSource2 özeti
    // besler); nakit, iskonto, kredi kartı, satış, tahsilat ve veresiye toplamları parametre olarak.
    public class XtraGunSonu : XtraReport
    {
        /// <summary>
        /// The property names here are the exact field names used by the detail band's expressions.
        /// </summary>
        public class GunSonuGroup
        {
            public string ISLEM_TIPI { get; set; }
            public string SATIS_ELEMAN_ADI { get; set; }
            public decimal ISLEM_TUTARI { get; set; }
        }

        public BindingSource bindingSource1 = new BindingSource();
        public BindingSource bindingSource2 = new BindingSource();

        public XtraGunSonu()
        {
            Name = "XtraGunSonu";
            DataSource = bindingSource1;
            foreach (string ad in new[] { "Tarih", "Nakit", "Indirim", "Pos", "Satis", "Odeme", "Veresiye" })
                Parameters.Add(new Parameter { Name = ad });
            // Tarih defaults to the construction time; a caller can overwrite it before printing.
            Parameters["Tarih"].Value = System.DateTime.Now;

            var baslik = new Band("ReportHeaderBand", "ReportHeader");
            baslik.Controls.Add(new XRLabel { Name = "lblBaslik", Text = "GÜN SONU RAPORU" });
            baslik.Controls.Add(new XRLabel { Name = "lblTarih", Expression = "?Tarih" });
            Bands.Add(baslik);

            var detay = new Band("DetailBand", "Detail");
            detay.Controls.Add(new XRLabel { Name = "lblIslemTipi", Expression = "[ISLEM_TIPI]" });
            detay.Controls.Add(new XRLabel { Name = "lblSatisElemani", Expression = "[SATIS_ELEMAN_ADI]" });
            detay.Controls.Add(new XRLabel { Name = "lblTutar", Expression = "FormatString('{0:0.00}', [ISLEM_TUTARI])" });
            Bands.Add(detay);

            var alt = new Band("ReportFooterBand", "ReportFooter");
            foreach (string ad in new[] { "Satis", "Nakit", "Pos", "Indirim", "Odeme", "Veresiye" })
                alt.Controls.Add(new XRLabel { Name = "lbl" + ad, Expression = "FormatString('{0:0.00}', ?" + ad + ")" });
            Bands.Add(alt);
        }
    }
}
