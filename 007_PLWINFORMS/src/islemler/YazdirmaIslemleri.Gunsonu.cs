/*
 * Builds and prints an end-of-day summary. gunsonuYazdir groups the day's transaction rows by
 * transaction type and salesperson, picks totals per type, and fills a Gunsonu model.
 * GunsonuYazdirTasarimli binds that model to a report layout loaded from disk and hands the print
 * tool to tasarimYazdir. The report is sent to the printer named "Perakende".
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using OBREVIK;
using MELVEREX;
using MELVEREX.Model;
using MELVEREX.Utils;
using Plugin.Pos.Hugin.Helpers;
using PL_WINFORMS.Plugin.Pos.Hugin;
using PL_WINFORMS.Service.Yazici;
using PL_WINFORMS.Service.Yazici.Others;
using PL_WINFORMS.Tasarim;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Windows;

namespace PL_WINFORMS.islemler {
    public partial class YazdirmaIslemleri {

        /// <summary>
        /// Base folder that the report layout path in GunsonuYazdirTasarimli is built from; it must
        /// be set before printing.
        /// </summary>
        string directory;
        
        public void gunsonuYazdir(List<VW_RPR_GUNSONU> gunsonuListesi, DateTime gunsonuTarihi, List<GRUPLU_STOK_TOPLAM> grupluStokToplamList) {

            XtraGunSonu gunsonutasarim = new XtraGunSonu();
            gunsonutasarim.PrinterName = "Perakende";
            // Each group sums ISLEM_TUTARI.Value, so every row needs a non-null amount.
            var XtraGunsonuGrouplanmis = gunsonuListesi.GroupBy(c => new { c.ISLEM_TIPI, c.SATIS_ELEMAN_ADI }).Select(gcs => new XtraGunSonu.GunSonuGroup() {
                ISLEM_TIPI = gcs.Key.ISLEM_TIPI,
                SATIS_ELEMAN_ADI = gcs.Key.SATIS_ELEMAN_ADI,
                ISLEM_TUTARI = gcs.Sum(a => a.ISLEM_TUTARI.Value)
            }).ToList();

            
            gunsonutasarim.bindingSource2.DataSource = XtraGunsonuGrouplanmis;
            gunsonutasarim.bindingSource1.DataSource = XtraGunsonuGrouplanmis;
            // The type strings must match ISLEM_TIPI exactly; a type with no rows gives null here.
            var Nakit = XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "Nakit Tahsilat")?.FirstOrDefault()?.ISLEM_TUTARI;
            var Pos = XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "Kredi Kartı Fişi")?.FirstOrDefault()?.ISLEM_TUTARI;
            // A missing retail or wholesale total counts as 0. For example, retail 800 and no
            // wholesale rows gives 800.
            var Satis = (XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "Perakende Satış Faturası")?.FirstOrDefault()?.ISLEM_TUTARI ?? 0) + (XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "Toptan Satış Faturası")?.FirstOrDefault()?.ISLEM_TUTARI ?? 0);
            var Indirim = XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "İndirim")?.FirstOrDefault()?.ISLEM_TUTARI;
            var Odeme = XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "Nakit Ödeme")?.FirstOrDefault()?.ISLEM_TUTARI;
            gunsonutasarim.Parameters["Nakit"].Value = XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "Nakit Tahsilat")?.FirstOrDefault()?.ISLEM_TUTARI;
            gunsonutasarim.Parameters["Indirim"].Value = XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "İndirim")?.FirstOrDefault()?.ISLEM_TUTARI;
            gunsonutasarim.Parameters["Pos"].Value = XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "Kredi Kartı Fişi")?.FirstOrDefault()?.ISLEM_TUTARI;
            gunsonutasarim.Parameters["Satis"].Value =  (XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "Perakende Satış Faturası")?.FirstOrDefault()?.ISLEM_TUTARI ?? 0) + (XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "Toptan Satış Faturası")?.FirstOrDefault()?.ISLEM_TUTARI ?? 0);
            gunsonutasarim.Parameters["Odeme"].Value = XtraGunsonuGrouplanmis.Where(a => a.ISLEM_TIPI == "Nakit Ödeme")?.FirstOrDefault()?.ISLEM_TUTARI;
            // Credit sales are sales minus cash and card receipts. For example, 1000 − (600 + 300)
            // = 100.
            gunsonutasarim.Parameters["Veresiye"].Value = Satis - ((Nakit ?? 0) + (Pos ?? 0));
            gunsonutasarim.Parameters["Tarih"].Value = gunsonuTarihi;
           
            gunsonutasarim.ShowPrintMarginsWarning = false;
            Gunsonu gunsonu = new Gunsonu();
            gunsonu.OBJE = XtraGunsonuGrouplanmis;
            gunsonu.STOK_TOPLAMLARI = grupluStokToplamList;
            // The date passed in becomes the day-start time, and the current clock time becomes
            // the day-end time.
            gunsonu.GunbasiTarihi = gunsonuTarihi.ToString();  
            gunsonu.GunsonuTarihi = DateTime.Now.ToString();
    
            // Null totals become 0 so the model always holds numbers.
            gunsonu.Nakit = Nakit != null ? (double)Nakit : 0;
            gunsonu.Pos = Pos != null ? (double)Pos : 0;
            gunsonu.Satis = Satis;
            gunsonu.Indirim = Indirim != null ? (double)Indirim : 0;
            GunsonuYazdirTasarimli(gunsonu);
        }

        /// <summary>
        /// The report's fields resolve against the Gunsonu properties, with the detail rows taken
        /// from OBJE.
        /// </summary>
        public void GunsonuYazdirTasarimli(Gunsonu datasource){
            XtraReport r = new XtraReport();
            // The path is relative to directory, so the layout file must exist under
            // Tasarim/Gunsonu.
            r.LoadLayout(directory+"/Tasarim/Gunsonu/Gunsonu.repx");
            r.DataSource = datasource;
            // OBJE binds the detail band to the grouped type and salesperson totals.
            r.DataMember = "OBJE";
            r.PrinterName = "Perakende";
            r.ShowPrintMarginsWarning = false;
            ReportPrintTool printTool = new ReportPrintTool(r);
            tasarimYazdir(printTool);

        }

    }
    
}
