/*
 * Manages stock slips and their lines: it builds one delivery slip from many production lines,
 * spreads production cost onto production-entry slips, confirms warehouse transfers, fetches lines
 * for comparison and marks deliveries. Each method reads records through GetAll predicates,
 * changes fields in memory and writes them back with Add or Update, often on a fresh BLL instance
 * per call. Slip headers and lines are separate records joined by STFICHEREF = LOGICALREF, so a
 * header must exist before lines can point at it, and header totals are rewritten after the lines
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;
using MELVEREX.Entities.Objects;
using OBREVIK.DorsaRel;

namespace OBREVIK
{
    public partial class BLL_STFICHE : BllBaseAbstract<LG_001_01_STFICHE>
    {
        /// <summary>
        /// FATURALAŞTIRILMAMIŞ ÜRETİM - BİRLİKTE - çoklu iş emri için toplayarak irsaliyeleştir.
        /// </summary>
        /// <param name="satirlar"></param>
        /// <param name="fis"></param>
        /// <param name="cariId"></param>
        /// <returns></returns>
        public bool UretimdenIrsaliyeOlustur(List<LG_001_01_STLINE> satirlar, LG_001_01_STFICHE fis, int cariId)
        {
            fis.CLIENTREF = cariId;
            fis.SPECODE = "URETIM";
            // The slip number is the first 16 of the 32 hex characters of a new GUID with its
            // dashes removed.
            fis.FICHENO = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16);
            fis.TRCODE = 8;
            fis.GRPCODE = 2;
            fis.IOCODE = 3;
            fis.QPRODFCREF = 0;
            // The header is added before any line, because each line below takes fis.LOGICALREF,
            // which is read only after this Add.
            var avm = new BLL_STFICHE().Add(fis);
            if (avm)
            {
                foreach (var satir in satirlar)
                {
                    // The stock record is looked up by the line's STOCKREF so the line can take
                    // that item's sales VAT rate.
                    var stk = new BLL_ITEMS().GetAll(a => a.LOGICALREF == satir.STOCKREF).FirstOrDefault(); //stoğun ref id sine göre.

                    //fatura satır kaydı
                    satir.STFICHEREF = fis.LOGICALREF;
                    satir.CLIENTREF = cariId;
                    satir.COSTRATE = 0;
                    satir.TRCODE = 8;
                    satir.IOCODE = 3;
                    satir.VAT = stk.SELLVAT; //stoğun satış kdv oranı

                    satir.QPRODFCREF = 0;

                    decimal net_fiyat = 0;
                    // Values pass through strings into decimals; if a parse fails, the variable
                    // stays 0.
                    decimal.TryParse(satir.PRICE.ToString(), out net_fiyat); //fiyat

                    //miktar
                    decimal miktar = 0; decimal.TryParse(satir.AMOUNT.ToString(), out miktar); //miktar a

                    decimal kdv_orani = 0; decimal.TryParse(satir.VAT.ToString(), out kdv_orani); //kdv oranparse  vat degeri

                    // The price, quantity and VAT rate go to the shared price calculator, and its
                    // totals feed the line amounts below.
                    EntFiyat birim_Dto = new FiyatIslemleri().FiyatHesapla(net_fiyat, miktar, kdv_orani, 0, 0, 0, 2, 0, 1);

                    satir.LINENET = double.Parse(birim_Dto.GENELTOPLAM.ToString());
                    satir.VATAMNT = double.Parse(birim_Dto.TOPLAM_KDV.ToString());
                    // TOTAL is the line net minus its VAT: a LINENET of 118 with VATAMNT 18 gives
                    // TOTAL and VATMATRAH of 100.
                    satir.TOTAL = satir.LINENET - satir.VATAMNT;
                    satir.VATMATRAH = satir.TOTAL;

                    new BLL_STLINE().Add(satir);

                    //faturan genel tutarı dönüyoruz burada yeniliyoruz - topla cnm her kaydda yeniden ekleyerek
                    fis.TOTALVAT += satir.VATAMNT;
                    fis.TRNET += satir.LINENET;
                    fis.GROSSTOTAL += satir.VATMATRAH;
                    fis.NETTOTAL += satir.LINENET;
                }
            }
            // Once the loop is done, the discounted total takes the accumulated gross total and
            // the header is saved again.
            fis.TOTALDISCOUNTED = fis.GROSSTOTAL;
            new BLL_STFICHE().Update(fis);
            // The result is that of the header Add, not of the line inserts.
            return avm;
        }

        /// <summary>
        /// ÜRETİM TARİHLERİNE GÖRE MALİYETLENDİR MENÜSÜ
        /// </summary>
        /// <param name="tarih1"></param>
        /// <param name="tarih2"></param>
        public void UretimMaliyetlendirme(DateTime tarih1, DateTime tarih2)
        {
            // Both bounds lose their time part, then the end bound is pushed to 23:59:59, so the
            // whole end day is included in the range.
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            tarih2 = DateTime.Parse(tarih2.ToShortDateString());
            tarih2 = tarih2.AddHours(23);
            tarih2 = tarih2.AddMinutes(59);
            tarih2 = tarih2.AddSeconds(59);

            // Only slips with TRCODE 11 or 12 dated inside the inclusive range are costed.
            var stfisList = new BLL_STFICHE().GetAll(a => tarih1 <= a.DATE_ && tarih2 >= a.DATE_ && (a.TRCODE == 11 || a.TRCODE == 12)).ToList();


            // Slips are grouped by DOCODE and their NETTOTAL values summed: two slips of 40 and 60
            // with the same DOCODE give a TOPLAM_FIYAT of 100.
            var uretimMaliyetGrupList = stfisList.GroupBy(c => new { c.DOCODE }).Select(gcs => new UretimMaliyetGrup()
            {
                DOCODE = gcs.Key.DOCODE,
                TOPLAM_FIYAT = gcs.Sum(b => b.NETTOTAL.Value),
                STOK_FISLERI = gcs.ToList()
            }).ToList();  

            foreach (var item in uretimMaliyetGrupList)
            {
                // Each group's cost goes onto the first TRCODE 13 slip with the same DOCODE;
                // groups without one are skipped.
                var uretimdenGirisFisi = new BLL_STFICHE().GetAll(a => a.DOCODE == item.DOCODE && a.TRCODE == 13).FirstOrDefault();
                //Üretimden giriş fişi yoksa
                if (uretimdenGirisFisi == null)
                {
                    continue;//alttaki işlemlerin yapılmasını istemiyoruz
                }

                // Only the first line of that slip is costed, so the whole group total lands on
                // one line.
                var uretimdenGirisFisiSatir = new BLL_STLINE().GetAll(a => a.STFICHEREF == uretimdenGirisFisi.LOGICALREF).FirstOrDefault();

                //Üretimden giriş satırı yoksa
                if (uretimdenGirisFisiSatir == null)
                {
                    continue;
                }

                uretimdenGirisFisi.NETTOTAL = item.TOPLAM_FIYAT;
                uretimdenGirisFisiSatir.VAT = 0;
                // Unit price is the group total over the line quantity: 100 over an AMOUNT of 4
                // gives 25.
                uretimdenGirisFisiSatir.PRICE = item.TOPLAM_FIYAT / uretimdenGirisFisiSatir.AMOUNT;
                uretimdenGirisFisiSatir.LINENET = item.TOPLAM_FIYAT;
                uretimdenGirisFisiSatir.TOTAL = item.TOPLAM_FIYAT;
                uretimdenGirisFisiSatir.VATMATRAH = item.TOPLAM_FIYAT;


                uretimdenGirisFisi.TOTALDISCOUNTED = item.TOPLAM_FIYAT;
                uretimdenGirisFisi.GROSSTOTAL = item.TOPLAM_FIYAT;
                uretimdenGirisFisi.REPORTNET = item.TOPLAM_FIYAT;

                // The line is saved before its header, and both carry the same group total.
                new BLL_STLINE().Update(uretimdenGirisFisiSatir);
                new BLL_STFICHE().Update(uretimdenGirisFisi);
            }
        }

        /// <summary>
        ///   // DEPO TRANSFERLERİ MENÜSÜ ONAYLAMA TUŞU
        /// </summary>
        /// <param name="stficheID"></param>
        public void DepoTransferiOnaylama(int stficheID)
        {
            // The slip is looked up by ID; if none matches, nothing changes.
            var stFis = GetAll(a => a.LOGICALREF == stficheID).FirstOrDefault();
            if (stFis != null)
            {
                stFis.DESTSTATUS = 0;
                var stFisSatirlari = new BLL_STLINE().GetAll(a => a.STFICHEREF == stficheID).ToList();
                foreach (LG_001_01_STLINE stLine in stFisSatirlari)
                {
                    stLine.STATUS = 0;
                    // The line's DESTSTATUS is set to 0 as well as its STATUS, matching the
                    // header's DESTSTATUS.
                    stLine.DESTSTATUS = 0; //önemli
                    new BLL_STLINE().Update(stLine);
                }
                Update(stFis);
            }
        }

        /// <summary>
        /// Birebir stok karşılaştırma
        /// </summary>
        /// <param name="fisNo"></param>
        /// <param name="trrCode"></param>
        /// <returns></returns>
        public List<LG_001_01_STLINE> IcerikKontrol(string fisNo, short? trrCode)
        {
            // A trrCode of 8 selects slips with TRCODE 8 or 12; any other value, null included,
            // selects TRCODE 1 or 13.
            var stfisDb = new BLL_STFICHE().GetAll(a => a.FICHENO == fisNo && (trrCode == 8 ? (a.TRCODE == 8 || a.TRCODE == 12) : (a.TRCODE == 1 || a.TRCODE == 13))).ToList();
            List<int> stfisrefList = stfisDb.Select(a => a.LOGICALREF).ToList();
            // All lines of every matching slip come back in one list, for the caller to compare.
            var stslineDb = new BLL_STLINE().GetAll(a => stfisrefList.Contains(a.STFICHEREF.Value)).ToList();

            return stslineDb;

        }



        /// <summary>
        ///() ÜRETİMDEN GİRİŞ FİŞLERİ MENÜSÜ TOPLU MALİYETLENDİRME
        /// </summary>
        /// <param name="maliyetlendirilecekUretimdenGirisFisleriIDList"></param>
        /// <returns>
        /// Satırları Güncellenen Üretimden Giriş fislerinin ID lerini gönderir.
        /// </returns>
        public List<int> UretimMaliyetlendirme(List<int> maliyetlendirilecekUretimdenGirisFisleriIDList)
        {
            List<int> guncellenenUretimdenGirisFisList = new List<int>();

            var uretimdenGirisFisleri = GetAll(a => maliyetlendirilecekUretimdenGirisFisleriIDList.Contains(a.LOGICALREF)).ToList();

            foreach (var ugf in uretimdenGirisFisleri)
            {
                // A slip with no QPRODFCREF, or with 0 or less, has no cost source and is skipped.
                var hizliUretimID = ugf.QPRODFCREF.GetValueOrDefault();
                if (hizliUretimID <= 0)
                    continue;

                // The cost comes from the first TRCODE 12 slip that shares the same QPRODFCREF.
                var maliyeFisi = GetAll(a => a.QPRODFCREF == hizliUretimID && a.TRCODE == 12).FirstOrDefault();
                if (maliyeFisi == null)
                    continue;

                var maliyetTutari = maliyeFisi.NETTOTAL.GetValueOrDefault();

                ugf.GROSSTOTAL = maliyetTutari;
                ugf.NETTOTAL = maliyetTutari;
                ugf.TRNET = maliyetTutari;

                Update(ugf);

                var ugfStline = new BLL_STLINE().GetAll(a => a.STFICHEREF == ugf.LOGICALREF).FirstOrDefault();
                if (ugfStline != null)
                {
                    // Unit cost is the total over the quantity, with a missing AMOUNT counted as
                    // 1: 500 over an AMOUNT of 10 gives 50.
                    var birimMaliyet = maliyetTutari / ugfStline.AMOUNT.GetValueOrDefault(1);
                    ugfStline.PRICE = birimMaliyet;
                    ugfStline.TOTAL = maliyetTutari;
                    ugfStline.VATMATRAH = maliyetTutari;
                    ugfStline.LINENET = maliyetTutari;
                    new BLL_STLINE().Update(ugfStline);
                }
                // The slip ID is recorded once its header is updated, whether or not it has a
                // line.
                guncellenenUretimdenGirisFisList.Add(ugf.LOGICALREF);

            }

            return guncellenenUretimdenGirisFisList;
        }


        /// <summary>
        /// Marks a slip as delivered: it stores the delivered-to text in GENEXP1, sets SPECODE to
        /// "OK" and stores genexp6 in GENEXP6, then saves and returns true.
        /// </summary>
        public bool TeslimEt(int irsaliyeID, string teslimEdilen, string genexp6)
        {
            var irsaliyeDB = GetAll(a => a.LOGICALREF == irsaliyeID).FirstOrDefault();
            irsaliyeDB.GENEXP1 = teslimEdilen;
            irsaliyeDB.SPECODE = "OK";
            irsaliyeDB.GENEXP6 = genexp6;

            Update(irsaliyeDB);
            return true;
        }
        List<string> eklenenGuidler = new List<string>();
    }


    /// <summary>
    /// Holds one cost group for UretimMaliyetlendirme: the shared DOCODE, the sum of its slips'
    /// NETTOTAL values, and the slips themselves.
    /// </summary>
    public class UretimMaliyetGrup
    {
        public string DOCODE { get; set; }
        public double TOPLAM_FIYAT { get; set; }
        public List<LG_001_01_STFICHE> STOK_FISLERI { get; set; }
    }

}
