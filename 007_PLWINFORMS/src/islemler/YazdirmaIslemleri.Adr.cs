/*
 * Prints an ADR form for a delivery: mtmBilgi.BASLIK becomes the header, and each entry of
 * mtmBilgi.DETAYLAR with at least one gas movement becomes a cylinder line. Each line carries the
 * tube, the gas quantity, and the UN number, class, labels, packing group, tunnel restriction and
 * classification code read from the movement's ITEM_EX JSON. Identical lines are then merged, with
 * counts and quantities summed. The merged lines go into a one-record report source for the
 * adr.repx layout, and the report is passed to tasarimYazdir.
 */
using DevExpress.XtraReports.UI;
using MELVEREX.Entities.Objects;
using static MELVEREX.Entities.Objects.MalTeslimFisi;
using MELVEREX.Entities.Objects.UretimSipariş;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using PL_WINFORMS.classes;
using OBREVIK.src;
using Tup.Barcode;
using MELVEREX.Entities.Objects.ToplamaPaketlemesi;
using System.Data;
using Plugin.Pos.Hugin;
using Hugin.POS.SelfService;
using Hugin.POS.CompactPrinter.FP300;
using PL_WINFORMS.Helper;
using DevExpress.XtraReports;

namespace PL_WINFORMS.islemler
{
    public partial class YazdirmaIslemleri
    {
        /// <summary>
        /// mtmBilgi is dynamic, so a missing BASLIK or DETAYLAR member throws
        /// RuntimeBinderException at run time, not at compile time.
        /// </summary>
        public void AdrYazdir(dynamic mtmBilgi)
        {
            List<MalTeslimFisiKalemler> detay = new List<MalTeslimFisiKalemler>(); ;
            var jsonData = mtmBilgi.DETAYLAR;
            var title = mtmBilgi.BASLIK;
            // The dynamic header is serialized and read back as SiparisView, which copies the JSON
            // properties whose names match.
            SiparisView sip = JsonConvert.DeserializeObject<SiparisView>(
                    JsonConvert.SerializeObject(mtmBilgi.BASLIK));

            foreach (var item in jsonData)
            {

                int BoruTup = -1;
                double tupMiktari = 0;
                string ambalajBirimi = "";
                string stokAdi = "";
                string gUn = "";
                string gik = "";
                string gde = "";
                string gpr = "";
                string gpo = "";
                string gsi = "";
                // GAZ_HAREKET_JSON is JSON array text and only its first element is used. An empty
                // array skips the detail entirely, so a tube without a gas movement prints no
                // line.
                List<dynamic> gaz = JsonConvert.DeserializeObject<List<dynamic>>((string)item.GAZ_HAREKET_JSON);

                if (gaz.Count>0)
                {
                    BoruTup = 1;
                    tupMiktari = gaz[0].AMOUNT;
                    ambalajBirimi = gaz[0].UNIT_NAME;
                    stokAdi = gaz[0].IS_DEFINITION;

                    // ITEM_EX is JSON text nested inside the movement. Without it, or without
                    // GAZ_EK_BILGI, the six ADR fields stay "", and such lines group together.
                    if (gaz[0].ITEM_EX != null)
                    {
                        var a = JsonConvert.DeserializeObject<dynamic>((string)gaz[0].ITEM_EX);
                        if (a.GAZ_EK_BILGI != null)
                        {
                            gUn = a.GAZ_EK_BILGI.UN_NUMARASI;
                            gik = a.GAZ_EK_BILGI.SINIFI;
                            gde = a.GAZ_EK_BILGI.ETIKETLER;
                            gpr = a.GAZ_EK_BILGI.PAKETLEME_GRUBU;
                            gpo = a.GAZ_EK_BILGI.TUNEL_KISITLAMA_KODU;
                            gsi = a.GAZ_EK_BILGI.SINIFLANDIRMA_KODU;
                        }
                    }

                    MalTeslimFisiKalemler gFis = new MalTeslimFisiKalemler();
                    // Each line counts as one cylinder, so after grouping ADET equals the number
                    // of merged cylinders.
                    gFis.ADET = 1;
                    gFis.GAZ_BIRIM_ADI = ambalajBirimi;
                    gFis.GAZ_MIKTAR_CIKAN = tupMiktari;
                    gFis.BARKOD = item.TUP_SERI;
                    gFis.BIRIM_ADI = "Adet";
                    gFis.GAZ_STOK_ADI = stokAdi;
                    gFis.SERI_NO = item.TUP_EK_BARKOD;
                    gFis.STOK_ADI = item.TUP_STOK_ADI;
                    gFis.STOK_KODU = "";
                    gFis.TR_CODE = "25";
                    gFis.FIYAT = 0;
                    gFis.SPECODE2 = "";
                    gFis.TUPSAHIBI = "";
                    gFis.SPECODE = "";
                    gFis.STOK_ADI2 = "";
                    gFis.GAZ_STOK_ID = BoruTup;
                    gFis.CARI_KODU = "";
                    gFis.UN_NUMARASI = gUn;
                    gFis.SINIFI = gik;
                    gFis.ETIKETLER = gde;
                    gFis.PAKETLEME_GRUBU = gpr;
                    gFis.TUNEL_KISITLAMA_KODU = gpo;
                    gFis.SINIFLANDIRMA_KODU = gsi;

                    detay.Add(gFis);
                }
            }

            // Lines merge when the gas, tube stock, unit and all six ADR fields match. For
            // example, two cylinders of one gas and tube holding 40 and 50 give ADET 2,
            // GAZ_MIKTAR_CIKAN 90 and TE_TUP_ADET 2. Barcode and serial are not grouping keys, so
            // the merged line does not carry them.
            List<MalTeslimFisiKalemler> list = detay
           .GroupBy(c => new
           {
               c.GAZ_STOK_ADI,
               c.STOK_ADI,
               c.GAZ_BIRIM_ADI,
               c.UN_NUMARASI,
               c.TUNEL_KISITLAMA_KODU,
               c.ETIKETLER,
               c.PAKETLEME_GRUBU,
               c.SINIFI,
               c.SINIFLANDIRMA_KODU,
           }).Select(gcs => new MalTeslimFisiKalemler()
           {
               ADET = gcs.Sum(a => a.ADET),
               GAZ_BIRIM_ADI = gcs.Key.GAZ_BIRIM_ADI,
               GAZ_STOK_ADI = gcs.Key.GAZ_STOK_ADI,
               GAZ_MIKTAR_CIKAN = gcs.Sum(a => a.GAZ_MIKTAR_CIKAN),
               STOK_ADI = gcs.Key.STOK_ADI,
               UN_NUMARASI = gcs.Key.UN_NUMARASI,
               TUNEL_KISITLAMA_KODU = gcs.Key.TUNEL_KISITLAMA_KODU,
               ETIKETLER = gcs.Key.ETIKETLER,
               PAKETLEME_GRUBU = gcs.Key.PAKETLEME_GRUBU,
               SINIFI = gcs.Key.SINIFI,
               SINIFLANDIRMA_KODU = gcs.Key.SINIFLANDIRMA_KODU,
               TE_TUP_ADET = gcs.ToList().Count,
               TUP_ADETI = gcs.Sum(a => a.TUP_ADETI),
           }).ToList();

            // The report gets a one-record collection and binds to that record's Kalemler list
            // through DataMember.
            MalTeslimFisiDesingerModelCollection liste = new MalTeslimFisiDesingerModelCollection();

            ReportDataMtm hareket = new ReportDataMtm();
            hareket.BelgeBaslik = sip;
            foreach (var item in list)
            {
                hareket.Kalemler.Add(item);
            }
            // A new MalTeslimFisiAltBilgiler, with no values set here, is attached as the footer.
            hareket.AltBilgi = new MalTeslimFisiAltBilgiler();
            liste.Add(hareket);

            XtraReport Raporcum = new XtraReport();
            // The layout path is the directory field plus a fixed relative path.
            Raporcum.LoadLayout(directory + "/Tasarim/Adr/adr.repx");
            Raporcum.DataSource = liste;
            Raporcum.DataMember = "Kalemler";

            ReportPrintTool raporTool = new ReportPrintTool(Raporcum);
            tasarimYazdir(raporTool);

            detay = new List<MalTeslimFisiKalemler>();
        }
    }
}
