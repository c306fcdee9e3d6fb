/*
 * Prints a goods delivery slip for cylinders from a dynamic mtmBilgi that holds BASLIK and
 * DETAYLAR. Each detail becomes one line, which HAREKET_TIPI sorts into outgoing or incoming gas
 * and a TR_CODE of "8" or "1". The lines are then grouped twice: by TR_CODE to collect serial
 * numbers for the footer, and by stock to count and sum per tube type. The header date gets the
 * current time, and the grouped lines and footer form one report record bound to the chosen
 * layout, which is handed to tasarimYazdir.
 */
using BRTLS;
using Desing;
using DevExpress.DXperience.Demos;
using DevExpress.Mvvm.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit.Model;
using Hugin.POS.Compactprinter.FP300;
using Hugin.POS.Printer.Virtual;
using OBREVIK.Genel.POS.cs;
using OBREVIK.DorsaRel;
using OBREVIK.LS_Cari;
using OBREVIK.LS_Cari.CariHareketiIslemleri;
using OBREVIK.LS_CariIslemleri;
using OBREVIK.LS_Kasa;
using OBREVIK.LS_Sabitler.StokIslemleri.StokBilgileriIslemleri;
using OBREVIK.LS_Satis;
using OBREVIK.LS_Satis.TeklifIcin;
using OBREVIK.LS_Stok;
using OBREVIK.LS_Stok.BarkodIslemleri;
using OBREVIK.LS_Stok.depoIslemleri;
using OBREVIK.LS_Stok.SERIIslemleri;
using OBREVIK.LS_Sube.subeFiyatIslemleri;
using OBREVIK.LS_Tan_Islemler;
using OBREVIK.LS_Tan_Islemler.LS_MesajIslemleri;
using OBREVIK.LS_Tan_Islemler.LS_SatisElemaniIslemleri;
using OBREVIK.LS_Tanim.KPSIslemleri;
using OBREVIK.Printer;
using OBREVIK.Printer.Usb;
using MELVEREX.Entities.Objects;
using MELVEREX.Entities.Objects.Extensions;
using MELVEREX.Entities.Objects.LS.Tanimlar;
using static MELVEREX.Entities.Objects.MalTeslimFisi;
using MELVEREX.JALNETRA_ERP_POS_V2_06102016;
using Microsoft.Win32;
using Newtonsoft.Json;
using PL_WINFORMS;
using PL_WINFORMS.classes;
using PL_WINFORMS.classes.firmalategore;
using PL_WINFORMS.firmalara_gore.trendyolgo;
using PL_WINFORMS.firmalara_gore.trendyolgo.ft;
using PL_WINFORMS.forms;
using PL_WINFORMS.forms.OdemelerSayfasi;
using PL_WINFORMS.islemler;
using PL_WINFORMS.islemler.DisplayIslemleri;
using PL_WINFORMS.islemler.FaturaIslemleri;
using PL_WINFORMS.islemler.genel;
using PL_WINFORMS.islemler.son_islemler;
using PL_WINFORMS.islemler.urun_rapor_cevirici;
using PL_WINFORMS.Izinler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static PL_WINFORMS.islemler.son_islemler.SonIslemlerForm;

namespace PL_WINFORMS.islemler
{
    public partial class YazdirmaIslemleri
    {
        public void MalteslimFisiYaz(dynamic mtmBilgi, string secilenMalTeslimFisiTasarimi)
        {
            var title = mtmBilgi.BASLIK;
            // The dynamic header is copied into a typed SiparisView by a JSON round trip.
            SiparisView siparis = JsonConvert.DeserializeObject<SiparisView>(JsonConvert.SerializeObject(mtmBilgi.BASLIK));
            List<MalTeslimFisiKalemler> kalemlerisonhali = new List<MalTeslimFisiKalemler>();
            var aaa = mtmBilgi.DETAYLAR;
            foreach (var item in aaa)
            {
                int arp_code_int = -1;
                double carpan_int = 0;
                string carpan_text = "";
                string stok_ad = "";
                // Only the first gas movement of each detail is used. With an empty array the gas
                // values stay -1, 0 and "", and the -1 later marks the line as having no gas.
                List<dynamic> deger_ = JsonConvert.DeserializeObject<List<dynamic>>((string)item.GAZ_HAREKET_JSON);

                if (deger_.Count > 0)
                {
                    arp_code_int = 1;
                    carpan_int = deger_[0].AMOUNT;
                    carpan_text = deger_[0].UNIT_NAME;
                    stok_ad = deger_[0].IS_DEFINITION;
                }
                MalTeslimFisiKalemler detay = new MalTeslimFisiKalemler();

                // A null SON_GIRIS_GAZ_MIKTAR counts the line as 1.
                detay.ADET = item.SON_GIRIS_GAZ_MIKTAR ?? 1;
                // The gas amount goes to one side by movement type. With AMOUNT 50, type 9 gives
                // CIKAN 50 and GIREN 0, type 11 gives GIREN 50, and any other type leaves both at
                // 0.
                detay.GAZ_MIKTAR_CIKAN = item.HAREKET_TIPI == 9 ? carpan_int : 0;
                detay.GAZ_MIKTAR_GIREN = item.HAREKET_TIPI == 11 ? carpan_int : 0;
                detay.GAZ_BIRIM_ADI = carpan_text;
                detay.GAZ_STOK_ADI = stok_ad;
                detay.BARKOD = item.TUP_SERI;
                detay.BIRIM_ADI = item.TYD_ACIKLAMA ?? "Adet";
                detay.SERI_NO = item.TUP_EK_BARKOD;
                detay.SERI_NO = item.TUP_BARKOD;
                detay.STOK_ADI = item.TUP_STOK_ADI;
                detay.GAZ_STOK_ID = arp_code_int;
                // Types 8 and 9 are coded "8" and every other type "1"; the groupings below split
                // counts and serials by these codes.
                detay.TR_CODE = item.HAREKET_TIPI == 8 || item.HAREKET_TIPI == 9 ? "8" : "1";
                detay.SPECODE = "TUP";
                detay.TUPSAHIBI = item.TUP_SAHIBI_UNVAN;
                kalemlerisonhali.Add(detay);
            }

            // One group per TR_CODE, holding every serial of that code with duplicates included;
            // it feeds the footer.
            var groupByColor = (from c in kalemlerisonhali
                                group c by new { c.TR_CODE } into gcs
                                select new MalTeslimFisiAltBilgiGroup()
                                {
                                    TR_CODE = gcs.Key.TR_CODE,
                                    SERI_NOLAR = gcs.Select(a => a.SERI_NO).ToList()
                                }).ToList();


            // Lines of the same stock merge. SPECODE is always TUP here, and STOK_KODU and
            // CARI_KODU are left at their defaults, so in effect the key is stock name and unit.
            // For example, three lines of one tube stock coded 1, 1 and 8 give TA_TUP_ADET 2 and
            // TE_TUP_ADET 1, with ADET and the gas amounts summed.
            var groupByColor2 = (from c in kalemlerisonhali
                                 group c by new { c.STOK_ADI, c.STOK_KODU, c.BIRIM_ADI, c.SPECODE, c.CARI_KODU } into gcs
                                 select new MalTeslimFisiKalemler()
                                 {
                                     ADET = gcs.Sum(a => a.ADET),
                                     GAZ_MIKTAR_CIKAN = gcs.Sum(a => a.GAZ_MIKTAR_CIKAN),
                                     GAZ_MIKTAR_GIREN = gcs.Sum(a => a.GAZ_MIKTAR_GIREN),
                                     BIRIM_ADI = gcs.Key.BIRIM_ADI,
                                     GAZ_BIRIM_ADI = (gcs.Where(a => a.GAZ_STOK_ID > 0).FirstOrDefault() ?? new MalTeslimFisiKalemler()).GAZ_BIRIM_ADI,
                                     GAZ_STOK_ID = (gcs.Where(a => a.GAZ_STOK_ID > 0).FirstOrDefault() ??
                                     new MalTeslimFisiKalemler() { GAZ_STOK_ID = -1 }
                                     ).GAZ_STOK_ID,
                                     STOK_ADI = gcs.Key.STOK_ADI,
                                     STOK_KODU = gcs.Key.STOK_KODU,
                                     TUPSAHIBI = "Firma",
                                     CARI_KODU = gcs.Key.CARI_KODU,
                                     SPECODE = gcs.Key.SPECODE,
                                     TA_TUP_ADET = gcs.ToList().Where(a => a.TR_CODE == "1").ToList().Count(),
                                     TE_TUP_ADET = gcs.ToList().Where(a => a.TR_CODE == "7" || a.TR_CODE == "8").ToList().Count(),
                                 }).ToList();

            var source = new MalTeslimFisiDesingerModelCollection();
            var item_alt = new ReportDataMtm();
            item_alt.BelgeBaslik = siparis;
            // An empty header date is replaced by the full current date and time. A filled one
            // gets the current HH:mm appended as it is, so any separator must already be in DATE_.
            if (string.IsNullOrEmpty(item_alt.BelgeBaslik.DATE_))
                item_alt.BelgeBaslik.DATE_ = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
            else
                item_alt.BelgeBaslik.DATE_ += DateTime.Now.ToString("HH:mm");

            foreach (MalTeslimFisiKalemler item in groupByColor2)
            {
                if (item.SPECODE!="TUP")
                {
                    item.TA_TUP_ADET = 0;

                    EntFiyat yeni = new OBREVIK.DorsaRel.FiyatIslemleri().FiyatHesapla(item.FIYAT, decimal.Parse(item.ADET.ToString()), item.KDV_ORANI, item.ISKONTO1, item.ISKONTO2, item.ISKONTO3, 10, item.KDV_DAHIL, 3);
                    item.SATIR_FIYAT_BILGISI = yeni;
                }
                item_alt.Kalemler.Add(item);
            }
            item_alt.AltBilgi = new MalTeslimFisiAltBilgiler();
            string ALAN = "";
            string VEREN = "";

            int ALAN_adet = 0;
            int VEREN_adet = 0;
            // Serials of code 7 or 8 fill the CIKAN footer fields through ALAN, and those of code
            // 1 fill the GIREN fields through VEREN.
            var veren_bkl = groupByColor.Where(a => a.TR_CODE == "7" || a.TR_CODE == "8").ToList();
            var alan_bkl = groupByColor.Where(a => a.TR_CODE == "1").ToList();
            if (veren_bkl.Count > 0)
            {
                // Serials are de-duplicated for the text but counted with duplicates: A, A, B
                // gives "A;B" and a count of 3.
                ALAN = string.Join(";", veren_bkl[0].SERI_NOLAR.Distinct().ToList());
                ALAN_adet = veren_bkl[0].SERI_NOLAR.Count();
            }

            if (alan_bkl.Count > 0)
            {
                VEREN = string.Join(";", alan_bkl[0].SERI_NOLAR.Distinct().ToList());
                VEREN_adet = alan_bkl[0].SERI_NOLAR.Count();
            }

            item_alt.AltBilgi.CIKAN_SERI_NOLAR = ALAN;
            item_alt.AltBilgi.CIKAN_SERI_NO_ADET = ALAN_adet;
            item_alt.AltBilgi.GIREN_SERI_NOLAR = VEREN;
            item_alt.AltBilgi.GIREN_SERI_NO_ADET = VEREN_adet;

            source.Add(item_alt);
            var repo = new DevExpress.XtraReports.UI.XtraReport();

            // The layout file is the chosen design name under Tasarim/MalTeslimFisi in the
            // directory field.
            repo.LoadLayout(directory + "/Tasarim/MalTeslimFisi/" + secilenMalTeslimFisiTasarimi);
            repo.DataSource = source;
            repo.DataMember = "Kalemler";
            ReportPrintTool pt = new ReportPrintTool(repo);
            tasarimYazdir(pt);

        }


    }
}
