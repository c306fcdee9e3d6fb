/*
 * Turns a fill operation payload into a printed report. The payload's DOLUM_ISLEM object supplies
 * the header dates, and its DOLUM_HAREKETLERI array supplies the line items. Both go into one
 * ReportDataDolum inside a collection, which is bound to a layout loaded from directory and passed
 * to tasarimYazdir through a ReportPrintTool.
 */
using DevExpress.Data.Browsing;
using MELVEREX.DataHolders;
using MELVEREX.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PL_WINFORMS.classes;
using System;
using System.Collections.Generic;

namespace PL_WINFORMS.islemler
{
    public partial class YazdirmaIslemleri
    {
        /// <summary>
        /// Base folder that the report layout path is built on; this method only reads it.
        /// </summary>
        string directory;

        public void DolumBelgesiYazdir(object dolumBilgisi)
        {
            ReportDataDolum ReportData = new ReportDataDolum();
            DolumOperasyonuDesingerModelCollection info = new DolumOperasyonuDesingerModelCollection();
            // The payload is read dynamically, so its two keys are checked only at run time.
            ZEN_TUP_DOLUM_ISLEM dolum_islem = ((JObject)((dynamic)dolumBilgisi)["DOLUM_ISLEM"]).ToObject<ZEN_TUP_DOLUM_ISLEM>();

            List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> hareketler = ((JArray)((dynamic)dolumBilgisi)["DOLUM_HAREKETLERI"]).ToObject<List<ZEN_VW_001_01_TUP_YASAM_DONGUSU>>();
            // Both dates are read through .Value, so the operation must have its start and end
            // set.
            ReportData.BelgeBaslik = new DolumBelgeBaslik()
            {
                Tarih = DateTime.Now,
                BaslangicTarih = dolum_islem.DOLUM_BASLANGIC.Value,
                BitisTarih = dolum_islem.DOLUM_BITIS.Value
            };

            foreach (ZEN_VW_001_01_TUP_YASAM_DONGUSU hareket in hareketler)
            {
                ReportData.Kalemler.Add(hareket);
            }

            ReportData.AltBilgi = new DolumAltBilgi();
            info.Add(ReportData);

            DevExpress.XtraReports.UI.XtraReport ReportInfo = new DevExpress.XtraReports.UI.XtraReport();
            ReportInfo.LoadLayout(directory + "/Tasarim/DolumOperasyonu/dolum.repx");
            ReportInfo.DataSource = info;
            // Report rows come from the Kalemler list of the single item in info.
            ReportInfo.DataMember = "Kalemler";
            DevExpress.XtraReports.UI.ReportPrintTool printToolPrinter = new DevExpress.XtraReports.UI.ReportPrintTool(ReportInfo);

            tasarimYazdir(printToolPrinter);
        }

        public void DolumAnalizBelgesiYazdir(object dolumAnalizBilgisi)
        {

        }
    }
}
