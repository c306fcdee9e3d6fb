/*
 * Builds stock transaction rows (LG_001_01_STLINE) from order details or bill-of-materials rows,
 * fills every column with a computed value or a default, and writes them through the shared base
 * class. StokHareketEkle is the main path. It prices the line and saves it unless told not to. It
 * then copies the new LOGICALREF onto the detail so SeriLotHareketEkle can attach serial/lot rows,
 * and for "TUP" material lines it continues into TupYasamDongusuEkle and optional inspection
 * records. StokHareketEkleUretim writes production lines priced from system settings and tagged
 * with an id that uretimSatirlariGetir queries. Per-instance state ties the calls together: the
 * GUIDs already written and a running serial/lot line counter.
 */
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using OBREVIK.VELVETRA;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    /// <summary>
    /// Keeps state across calls on one instance, so a caller building a whole fiche reuses the same
    /// object: eklenenGuidler holds the GUID of each line this instance has written, and
    /// slTranslineNr numbers serial/lot rows. Every database write goes through a fresh BLL_STLINE
    /// or other BLL object, so those writes do not change this instance's fields.
    /// </summary>
    public class BLL_STLINE : BllBaseAbstract<LG_001_01_STLINE>
    {
        //StokHareketEkle
        private List<string> eklenenGuidler = new List<string>();
        /// <summary>
        /// Running LINENR for serial/lot rows. It is never reset, so numbering continues across
        /// every detail handled by this instance; two lines with two serials each get 1, 2, 3 and
        /// 4.
        /// </summary>
        private int slTranslineNr = 0;
        /// <summary>
        /// Builds one stock line from an order detail and, when kaydet is true, writes it along
        /// with its serial/lot rows, demand pegging and TUP records, then returns the entity. A
        /// detail whose GUID this instance already wrote yields a fresh entity with LOGICALREF -1,
        /// and nothing is written. With kaydet false the entity comes back unsaved and its GUID is
        /// not recorded, so a later call with the same detail can still save it. items is only
        /// handed on to the TUP lifecycle step.
        /// </summary>
        public LG_001_01_STLINE StokHareketEkle(MELVEREX.Entities.Objects.LS_SiparisDetay item, double reportRate, short lineNumber, int stokFisID, int faturaID, int parentLineRef, int clientRef, short lineType, short billed, short trCode, short kaynakDepo, short hedefDepo, short ioCode, List<MELVEREX.Entities.Objects.LS_SiparisDetay> items, MELVEREX.Entities.Objects.LS_Siparis siparisBilgi, int abVatStatus = 0, int siparisID = 0, short destStatus = 0, bool kaydet = true)
        {

            // The duplicate check is a plain equality scan over the recorded GUIDs. A null GUID
            // matches an earlier null, so once one null-GUID line is written, later null-GUID
            // details are rejected as well.
            if (eklenenGuidler.Where(a => a == item.GUID).ToList().Count < 1)
            {
                short returnCostType = 0;
                // Only transaction codes 2 and 3 give return cost type 1; every other code keeps
                // 0.
                if (trCode == 3 || trCode == 2) { returnCostType = 1; }//satış sonucu deflator yapılmıyor alış çıkış hareketlerinde yapılıyor.
                LG_001_01_STLINE stokHareket = new LG_001_01_STLINE();
                stokHareket.LINETYPE = lineType; //Satır Tipi
                stokHareket.PREVLINEREF = 0; //Önceki Satır Referansı
                stokHareket.PREVLINENO = 0; //Önceki Satır Numarası
                stokHareket.DETLINE = 0; //Detay Satırı
                stokHareket.TRCODE = trCode; //1: Satış Siparişi, 2: Toptan Satış İrsaliyesi, 3: Alış İrsaliyesi, 4: Satış İrsaliyesi, 5: Alınan Toptan Sipariş, 6: Alış İade İrsaliyesi, 12: Perakende Satış İrsaliyesi, 13: Sarf Fişi, 21: Tüketim/İsraf Fişi, 24: Fire Fişi, 25: Üretim Fişi, 26: Entegrasyon Alış/Satış Faturasının irsaliyesi, 66: Depolar Arası Transfer Fişi, 68: Depo Talep Fişi, 71: Depolar Arası Transfer, 999: Raporlama, 255: Seri Fiş(Giriş), 256: Seri Fiş(Çıkış)
                // The line date comes from the order header, while MONTH_ and YEAR_ further down
                // come from the detail's own DATE_. The two can therefore disagree when header and
                // detail dates differ.
                DateTime islemTarihi = DorsaRel.TarihIslemleri.TarihGetir(siparisBilgi.DATE_);
                stokHareket.DATE_ = islemTarihi; //Satır Tarihi
                stokHareket.FTIME = Ortak.ZamanGetir(islemTarihi); //Zaman
                stokHareket.GLOBTRANS = item.GLOBTRANS; //Genel/Bölge ?
                stokHareket.CALCTYPE = 0; //Hesap Tipi 0: Ticari Hesap 7: Malzeme ? 12(Opsiyonel ?) : Depo Transferi ? 15: Üretim Fişi 17: Demirbaş Girişi ? 18: Demirbaş Çıkış ? 14: Gazete ?
                stokHareket.PRODORDERREF = 0; //Üretim Emri Referansı
                stokHareket.SOURCETYPE = 0; //Kaynak Tipi
                // kaynakDepo fills both the source index and the source cost group, and it later
                // becomes the warehouse number of each serial/lot row through invenNo.
                stokHareket.SOURCEINDEX = kaynakDepo; //Kaynak Depo Ambarı
                stokHareket.SOURCECOSTGRP = kaynakDepo; //Kaynak Depo Maliyet Gurubu
                stokHareket.SOURCEWSREF = 0; //Kaynak Reyon  Referansı
                stokHareket.SOURCEPOLNREF = 0; //Kaynak Lokasyon(Yer) Referansı
                stokHareket.DESTTYPE = 0; //Hedef Tipi
                stokHareket.DESTINDEX = hedefDepo; //Hedef Depo Ambarı
                stokHareket.DESTCOSTGRP = hedefDepo; //Hedef Depo Maliyet Gurubu
                stokHareket.DESTWSREF = 0;  //Hedef Reyon  Referansı
                stokHareket.DESTPOLNREF = 0; //Hedef Lokasyon(Yer) Referansı
                stokHareket.FACTORYNR = item.FACTORYNR ?? 0; //İşyeri Numarası

                stokHareket.IOCODE = ioCode;//3:Çıkış        4:Giriş
                stokHareket.STFICHEREF = stokFisID; //Stok Fişi Referansı
                stokHareket.STFICHELNNO = lineNumber;//Stok Fişi Satır Numarası
                stokHareket.INVOICEREF = faturaID; //Fatura Referansı
                // The invoice line number mirrors the fiche line number only when the line belongs
                // to an invoice; a faturaID of 0 forces 0.
                stokHareket.INVOICELNNO = faturaID == 0 ? Int16.Parse("0") : lineNumber; //Fatura Satırı Referansı
                stokHareket.CLIENTREF = clientRef; // Firma Referansı
                stokHareket.VATINC = 0;
                stokHareket.ORDFICHEREF = 0; //Sipariş Referans Numarası 
                stokHareket.ORDTRANSREF = 0; //Sipariş Satır Referans Numarası

                // The order header ref and order line ref start at 0 and are replaced only by
                // positive values. A zero or negative siparisID or ORDTRANSREF leaves the line
                // unlinked, and a null ORDTRANSREF also fails the > 0 test.
                if (siparisID > 0)
                {
                    stokHareket.ORDFICHEREF = siparisID; //Sipariş Referans Numarası 
                }
                if (item.ORDTRANSREF > 0)
                {
                    stokHareket.ORDTRANSREF = (int)item.ORDTRANSREF;
                }



                // Material and service line types derive amounts from quantity, price and three
                // cascading discounts. Any other lineType is handled as a discount line in the
                // else branch.
                if (lineType == 0 || lineType == 4 || lineType == 1 || lineType == 5) //Malzeme Satırı[0]    Malzeme Satırı[4]   Hizmet Satırı[1]  Paket Hizmet Satırı[5]
                {
                    // Null discounts are set to 0 on the caller's item itself, so the detail
                    // leaves this call with non-null DISCOUNT1 to DISCOUNT3. AMOUNT, PRICE and VAT
                    // are read with .Value in this branch and must be non-null.
                    if (item.DISCOUNT1 == null) { item.DISCOUNT1 = 0; }
                    if (item.DISCOUNT2 == null) { item.DISCOUNT2 = 0; }
                    if (item.DISCOUNT3 == null) { item.DISCOUNT3 = 0; }

                    double totalDisc = 0;
                    // Each discount applies to what remains after the previous ones. Example:
                    // AMOUNT 10 and PRICE 20 give 200. DISCOUNT1 10 takes 20, DISCOUNT2 5 takes 5%
                    // of 180 = 9, and DISCOUNT3 0 takes nothing, leaving 171 with a total discount
                    // of 29.
                    double discountValue1 = (item.AMOUNT.Value * item.PRICE.Value) * ((double)item.DISCOUNT1.Value / 100); //% inci iskontony
                    double discountValue2 = (item.AMOUNT.Value * item.PRICE.Value - discountValue1) * ((double)item.DISCOUNT2.Value / 100); //%2 inci iskontony
                    double discountValue3 = ((item.AMOUNT.Value * item.PRICE.Value - discountValue1 - discountValue2) * ((double)item.DISCOUNT3.Value / 100));//% 3 ünci iskontony
                    double withOutVat = (item.AMOUNT.Value * item.PRICE.Value - discountValue1 - discountValue2 - discountValue3);
                    totalDisc = discountValue1 + discountValue2 + discountValue3;
                    double _vat = withOutVat * item.VAT.Value / 100;

                    stokHareket.VAT = item.VAT; //Kdv Oranı
                    stokHareket.TOTAL = item.AMOUNT.Value * item.PRICE.Value; //Toplam Tutar
                    stokHareket.DISTCOST = totalDisc;//Masraf Dağıtımı ???????
                    stokHareket.DISTDISC = totalDisc;//İskonto Dağıtımı Toplamı
                    stokHareket.DISCPER = 0;// İskonto Oranı
                    stokHareket.AMOUNT = item.AMOUNT; //Miktar
                    stokHareket.PRICE = item.PRICE; //Fiyat
                    // VATMATRAH is the gross amount minus the summed discount, 200 - 29 = 171 in
                    // the example above, and LINENET copies it. VATAMNT then applies the rate to
                    // that base, e.g. 171 * 18 / 100 = 30.78.
                    stokHareket.VATMATRAH = stokHareket.TOTAL - stokHareket.DISTCOST; // KDV'siz Tutar
                    stokHareket.LINENET = stokHareket.VATMATRAH;
                    stokHareket.STOCKREF = item.STOCKREF; //Malzeme Referansı (Fatura Kalemi Referansı)
                    stokHareket.VATAMNT = (stokHareket.VATMATRAH * stokHareket.VAT) / 100; //KDV tutarı
                    // Service lines (lineType 1) get DISCPER 100, replacing the 0 set a few lines
                    // up; the other types in this branch keep 0.
                    stokHareket.DISCPER = lineType == 1 ? 100 : 0; //İskonto Oranı
                    stokHareket.UOMREF = item.UOMREF; //Birim Referansı
                    stokHareket.USREF = item.USREF; //
                    stokHareket.UINFO1 = item.UINFO1;
                    stokHareket.UINFO2 = item.UINFO2;
                    stokHareket.PRCURR = item.PRCURR;
                    stokHareket.PRPRICE = item.PRPRICE;
                    stokHareket.DEDUCTIONPART1 = 0;
                    stokHareket.DEDUCTIONPART2 = 0;

                    // For transaction code 7 the amounts are treated as VAT-inclusive. VATINC is
                    // set, and VATMATRAH, VATAMNT and LINENET are each divided by (1 + VAT / 100),
                    // which takes the VAT share out of the values computed above.
                    if (trCode == 7) //İH
                    {
                        stokHareket.VATINC = 1;
                        stokHareket.VATMATRAH = stokHareket.VATMATRAH / (1 + (item.VAT / 100));
                        stokHareket.VATAMNT = stokHareket.VATAMNT / (1 + (item.VAT / 100));
                        stokHareket.LINENET = stokHareket.LINENET / (1 + (item.VAT / 100));
                    }

                    stokHareket.ADDTAXAMOUNT = item.ADDTAXAMOUNT ?? 0;
                }
                else
                { //İskonto Satırı
                    // A discount line has no quantity, price, unit or stock ref; its TOTAL is the
                    // discount amount, gross times DISCOUNT1 percent. Example: AMOUNT 2, PRICE 50
                    // and DISCOUNT1 10 give TOTAL 10 and DISCPER 10. DISCOUNT1 is not defaulted in
                    // this branch, so a null rate leaves TOTAL null through lifted nullable
                    // arithmetic.
                    stokHareket.VAT = 0;
                    stokHareket.TOTAL = (item.AMOUNT.Value * item.PRICE.Value) * item.DISCOUNT1 / 100;
                    stokHareket.DISTCOST = 0;
                    stokHareket.DISTDISC = 0;
                    stokHareket.DISCPER = item.DISCOUNT1;
                    stokHareket.AMOUNT = 0;
                    stokHareket.PRICE = 0;
                    stokHareket.VATMATRAH = 0;
                    stokHareket.LINENET = 0;

                    stokHareket.UOMREF = 0; //Birim Referansı
                    stokHareket.USREF = item.USREF;


                    stokHareket.DISCPER = item.DISCOUNT1;
                    stokHareket.STOCKREF = 0;
                    stokHareket.UINFO1 = 0;
                    stokHareket.VATMATRAH = 0;
                    stokHareket.VATAMNT = 0;
                    stokHareket.UINFO2 = 0;
                    stokHareket.PRCURR = 0;
                    stokHareket.PRPRICE = 0;
                    // Both DEDUCTIONPART fields are 2 on discount lines and 0 on material lines.
                    // ORDTRANSREF is cleared here even if the detail carried a positive order-line
                    // ref.
                    stokHareket.DEDUCTIONPART1 = 2;
                    stokHareket.DEDUCTIONPART2 = 2;
                    stokHareket.ORDTRANSREF = 0;
                    stokHareket.ADDTAXAMOUNT = 0;

                }
                stokHareket.CENTERREF = 0;
                stokHareket.ACCOUNTREF = 0;
                stokHareket.VATACCREF = 0;
                stokHareket.VATCENTERREF = 0;
                stokHareket.PRACCREF = 0;
                stokHareket.PRCENTERREF = 0;
                stokHareket.PRVATACCREF = 0;
                stokHareket.PRVATCENREF = 0;
                stokHareket.PROMREF = 0;
                // Fields copied from the detail in this block fall back to 0 or an empty string
                // when null, through ?? or a null test. LINEEXP is the exception and is copied as
                // is; account and center refs all stay 0.
                stokHareket.PAYDEFREF = item.PAYDEFREF ?? 0;
                stokHareket.SPECODE = item.SPECODE != null ? item.SPECODE : "";    //Özel kod
                stokHareket.DELVRYCODE = "";
                stokHareket.TRCURR = item.TRCURR ?? 0;
                stokHareket.TRRATE = item.TRRATE ?? 0; //Döviz Kuru TL ise 0
                stokHareket.PRRATE = stokHareket.TRRATE;
                // reportRate is the only rate taken from the caller; TRRATE and TRCURR come from
                // the detail.
                stokHareket.REPORTRATE = reportRate; // Raporlama Kuru
                stokHareket.DISTEXP = 0;
                stokHareket.DISTPROM = 0;
                stokHareket.LINEEXP = item.LINEEXP; //Açıklama
                stokHareket.UINFO3 = item.UINFO3 != null ? item.UINFO3 : 0;
                stokHareket.UINFO4 = item.UINFO4 != null ? item.UINFO4 : 0;
                stokHareket.UINFO5 = item.UINFO5 != null ? item.UINFO5 : 0;
                stokHareket.UINFO6 = item.UINFO6 != null ? item.UINFO6 : 0;
                stokHareket.UINFO7 = item.UINFO7 != null ? item.UINFO7 : 0;
                stokHareket.UINFO8 = item.UINFO8 != null ? item.UINFO8 : 0;
                stokHareket.GROSSUINFO1 = item.GROSSUINFO1 != null ? item.GROSSUINFO1 : 0;
                stokHareket.GROSSUINFO2 = item.GROSSUINFO2 != null ? item.GROSSUINFO2 : 0;
                stokHareket.PLNAMOUNT = 0;

                stokHareket.BILLEDITEM = 0;
                stokHareket.BILLED = billed;
                stokHareket.CPSTFLAG = 0;
                stokHareket.RETCOSTTYPE = returnCostType;

                stokHareket.SOURCELINK = 0;
                stokHareket.RETCOST = 0;
                stokHareket.RETCOSTCURR = 0;
                stokHareket.OUTCOST = 0;
                stokHareket.OUTCOSTCURR = 0;
                stokHareket.RETAMOUNT = 0;
                stokHareket.FAREGREF = 0;
                stokHareket.FAATTRIB = 0;
                stokHareket.CANCELLED = 0;
                stokHareket.DISTADDEXP = 0;
                stokHareket.FADACCREF = 0;
                stokHareket.FADCENTERREF = 0;
                stokHareket.FARACCREF = 0;
                stokHareket.FARCENTERREF = 0;
                stokHareket.DIFFPRICE = 0;
                stokHareket.DIFFPRCOST = 0;
                stokHareket.DECPRDIFF = 0;
                stokHareket.LPRODSTAT = 0;
                stokHareket.PRDEXPTOTAL = 0;
                stokHareket.DIFFREPPRICE = 0;
                stokHareket.DIFFPRCRCOST = 0;
                stokHareket.SALESMANREF = item.SALESMANREF != null ? item.SALESMANREF : 0;
                stokHareket.FAPLACCREF = 0;
                stokHareket.FAPLCENTERREF = 0;
                stokHareket.OUTPUTIDCODE = "";
                stokHareket.DREF = 0;
                stokHareket.COSTRATE = 0;
                stokHareket.XPRICEUPD = 0;
                stokHareket.XPRICE = 0;
                stokHareket.XREPRATE = 0;
                stokHareket.DISTCOEF = 0;
                stokHareket.TRANSQCOK = 0;
                stokHareket.SITEID = 0;
                stokHareket.RECSTATUS = 1; //Kayıt Durumu
                stokHareket.ORGLOGICREF = 0;
                stokHareket.WFSTATUS = 0;
                stokHareket.POLINEREF = 0;
                stokHareket.PLNSTTRANSREF = 0;
                stokHareket.NETDISCFLAG = 0;
                stokHareket.NETDISCPERC = 0;
                stokHareket.NETDISCAMNT = 0;
                stokHareket.VATCALCDIFF = 0;
                stokHareket.CONDITIONREF = 0;
                stokHareket.DISTORDERREF = 0;
                stokHareket.DISTORDLINEREF = 0;
                stokHareket.CAMPAIGNREFS1 = item.CAMPAIGNREFS1 ?? 0;
                stokHareket.CAMPAIGNREFS2 = 0;
                stokHareket.CAMPAIGNREFS3 = 0;
                stokHareket.CAMPAIGNREFS4 = 0;
                stokHareket.CAMPAIGNREFS5 = item.CAMPAIGNREFS5 ?? 0;
                stokHareket.POINTCAMPREF = 0;
                stokHareket.CAMPPOINT = 0;
                stokHareket.PROMCLASITEMREF = 0;
                stokHareket.CMPGLINEREF = 0;
                stokHareket.PLNSTTRANSPERNR = 0;
                stokHareket.PORDCLSPLNAMNT = 0;
                stokHareket.VENDCOMM = 0;
                stokHareket.PREVIOUSOUTCOST = 0;
                stokHareket.COSTOFSALEACCREF = 0;
                stokHareket.PURCHACCREF = 0;
                stokHareket.COSTOFSALECNTREF = 0;
                stokHareket.PURCHCENTREF = 0;
                stokHareket.PREVOUTCOSTCURR = 0;
                stokHareket.ABVATAMOUNT = 0;
                stokHareket.ABVATSTATUS = abVatStatus;
                stokHareket.PRRATE = 0;
                stokHareket.ADDTAXRATE = item.ADDTAXRATE ?? 0;
                stokHareket.ADDTAXCONVFACT = item.ADDTAXCONVFACT ?? 0;
                stokHareket.ADDTAXPRCOST = 0;
                stokHareket.ADDTAXRETCOST = 0;
                stokHareket.ADDTAXRETCOSTCURR = 0;
                stokHareket.GROSSUINFO1 = 0;
                stokHareket.GROSSUINFO2 = 0;
                stokHareket.ADDTAXPRCOSTCURR = 0;
                stokHareket.ADDTAXACCREF = 0;
                stokHareket.ADDTAXCENTERREF = 0;
                stokHareket.ADDTAXAMNTISUPD = 0;
                stokHareket.INFIDX = 0;
                stokHareket.ADDTAXCOSACCREF = 0;
                stokHareket.ADDTAXCOSCNTREF = 0;
                stokHareket.PREVIOUSATAXPRCOST = 0;
                stokHareket.PREVATAXPRCOSTCURR = 0;
                stokHareket.PRDORDTOTCOEF = 0;
                // The demand-pegged quantity equals the full line quantity when the detail points
                // at a demand line, otherwise 0. The pegging record itself is written further
                // down, and only for production exits.
                stokHareket.DEMPEGGEDAMNT = item.DEMAND_LINE_REF > 0 ? item.AMOUNT : 0;
                stokHareket.STDUNITCOST = 0;
                stokHareket.STDRPUNITCOST = 0;
                stokHareket.COSTDIFFACCREF = 0;
                stokHareket.COSTDIFFCENREF = 0;
                stokHareket.TEXTINC = 0;
                stokHareket.ADDTAXDISCAMOUNT = 0;
                stokHareket.ORGLOGOID = "";
                stokHareket.EXIMFICHENO = "";
                stokHareket.EXIMFCTYPE = 0;
                stokHareket.TRANSEXPLINE = 0;
                stokHareket.INSEXPLINE = 0;
                stokHareket.EXIMWHFCREF = 0;
                stokHareket.EXIMWHLNREF = 0;
                stokHareket.EXIMFILEREF = 0;
                stokHareket.EXIMPROCNR = 0;
                stokHareket.EISRVDSTTYP = 0;
                stokHareket.MAINSTLNREF = 0;
                stokHareket.MADEOFSHRED = 0;
                stokHareket.FROMORDWITHPAY = 0;
                stokHareket.PROJECTREF = 0;
                stokHareket.DORESERVE = 0;
                stokHareket.POINTCAMPREFS1 = 0;
                stokHareket.POINTCAMPREFS2 = 0;
                stokHareket.POINTCAMPREFS3 = 0;
                stokHareket.POINTCAMPREFS4 = 0;
                stokHareket.CAMPPOINTS1 = 0;
                stokHareket.CAMPPOINTS2 = 0;
                stokHareket.CAMPPOINTS3 = 0;
                stokHareket.CAMPPOINTS4 = 0;

                // The campaign line ref is copied only when it is positive and the detail either
                // has no stock ref or is a fully discounted stock item. Example: CMPGLINEREF 9
                // with STOCKREF 55 and DISCOUNT1 100 is copied, while the same ref with DISCOUNT1
                // 50 keeps the 0 set earlier.
                if (item.CMPGLINEREF > 0 && (item.STOCKREF == 0 || (item.DISCOUNT1 >= 100 && item.STOCKREF > 0)))
                {
                    stokHareket.CMPGLINEREF = item.CMPGLINEREF;
                }

                stokHareket.CMPGLINEREFS1 = 0;
                stokHareket.CMPGLINEREFS2 = 0;
                stokHareket.CMPGLINEREFS3 = 0;
                stokHareket.CMPGLINEREFS4 = 0;
                stokHareket.PRCLISTREF = 0;
                stokHareket.PORDSYMOUTLN = 0;
                // item.DATE_ is cast to DateTime, so it must be set even though the line date
                // comes from the header. Parsing the month or year string yields the same number,
                // e.g. month 7 gives 7.
                stokHareket.MONTH_ = Int16.Parse(((DateTime)item.DATE_).Month.ToString()); //Ay
                stokHareket.YEAR_ = Int16.Parse(((DateTime)item.DATE_).Year.ToString());//Yıl
                stokHareket.EXADDTAXRATE = 0;
                stokHareket.EXADDTAXCONVF = 0;
                stokHareket.EXADDTAXAREF = 0;
                stokHareket.EXADDTAXCREF = 0;
                stokHareket.OTHRADDTAXAREF = 0;
                stokHareket.OTHRADDTAXCREF = 0;
                stokHareket.EXADDTAXAMNT = 0;
                stokHareket.AFFECTCOLLATRL = 0;
                stokHareket.ALTPROMFLAG = 0;
                stokHareket.EIDISTFLNNR = 0;
                stokHareket.EXIMTYPE = 0;
                stokHareket.VARIANTREF = item.VARIANTREF != null ? item.VARIANTREF : 0;
                stokHareket.CANDEDUCT = 0;
                stokHareket.OUTREMAMNT = 0;
                stokHareket.OUTREMCOST = 0;
                stokHareket.OUTREMCOSTCURR = 0;
                stokHareket.REFLVATACCREF = 0;
                stokHareket.REFLVATOTHACCREF = 0;
                stokHareket.PARENTLNREF = parentLineRef;
                stokHareket.AFFECTRISK = 1;
                stokHareket.INEFFECTIVECOST = 0;
                stokHareket.ADDTAXVATMATRAH = 0;
                stokHareket.REFLACCREF = 0;
                stokHareket.REFLOTHACCREF = 0;
                stokHareket.CAMPPAYDEFREF = 0;
                stokHareket.RELTRANSLNREF = 0;
                stokHareket.FROMTRANSFER = 0;

                stokHareket.COSTDISTPRICE = 0;
                stokHareket.COSTDISTREPPRICE = 0;
                stokHareket.DIFFPRICEUFRS = 0;
                stokHareket.DIFFREPPRICEUFRS = 0;
                stokHareket.OUTCOSTUFRS = 0;
                stokHareket.OUTCOSTCURRUFRS = 0;
                stokHareket.DIFFPRCOSTUFRS = 0;
                stokHareket.DIFFPRCRCOSTUFRS = 0;

                stokHareket.RETCOSTUFRS = 0;
                stokHareket.RETCOSTCURRUFRS = 0;
                stokHareket.OUTREMCOSTUFRS = 0;
                stokHareket.OUTREMCOSTCURRUFRS = 0;
                stokHareket.INFIDXUFRS = 0;
                stokHareket.ADJPRICEUFRS = 0;
                stokHareket.ADJREPPRICEUFRS = 0;
                stokHareket.ADJPRCOSTUFRS = 0;
                stokHareket.ADJPRCRCOSTUFRS = 0;
                stokHareket.COSTDISTPRICEUFRS = 0;
                stokHareket.COSTDISTREPPRICEUFRS = 0;
                stokHareket.PURCHACCREFUFRS = 0;
                stokHareket.PURCHCENTREFUFRS = 0;
                stokHareket.COSACCREFUFRS = 0;
                stokHareket.COSCNTREFUFRS = 0;
                stokHareket.PROUTCOSTUFRSDIFF = 0;
                stokHareket.PROUTCOSTCRUFRSDIFF = 0;
                stokHareket.UNDERDEDUCTLIMIT = 0;
                stokHareket.GLOBALID = "";
                // The GUID is the detail's own. It is the value the duplicate check compares at
                // the start of the method, and the value recorded after a write.
                stokHareket.GUID = item.GUID;
                stokHareket.SPECODE2 = item.SPECODE2 != null ? item.SPECODE2 : "";//Özel kod (2) 
                stokHareket.OFFERREF = 0;
                stokHareket.OFFTRANSREF = 0;
                stokHareket.VATEXCEPTREASON = "";
                stokHareket.PLNDEFSERILOTNO = "";
                stokHareket.PLNUNRSRVAMOUNT = 0;
                stokHareket.PORDCLSPLNUNRSRVAMNT = 0;
                stokHareket.LPRODRSRVSTAT = 0;
                stokHareket.FALINKTYPE = 0;
                stokHareket.DEDUCTCODE = "";
                stokHareket.UPDTHISLINE = 0;
                stokHareket.VATEXCEPTCODE = "";
                stokHareket.PORDERFICHENO = "";
                stokHareket.QPRODFCREF = 0;
                stokHareket.RELTRANSFCREF = 0;
                stokHareket.ATAXEXCEPTREASON = "";
                stokHareket.ATAXEXCEPTCODE = "";
                // The project comes from the order header and replaces the 0 set earlier.
                stokHareket.PROJECTREF = siparisBilgi.PROJECTREF ?? 0;
                stokHareket.STATUS = 0; //Durum
                stokHareket.DESTSTATUS = 0;
                // STATUS and DESTSTATUS stay 0 unless the line has TRCODE 25 and the caller passed
                // destStatus 1. In that case an IOCODE 3 line gets DESTSTATUS 1, an IOCODE 2 line
                // gets STATUS 1, and any other IOCODE keeps both at 0.
                if (stokHareket.TRCODE == 25 && destStatus == 1)//üretim
                {
                    if ((stokHareket.IOCODE ?? 0) == 3)//Çıkış ise
                    {
                        stokHareket.DESTSTATUS = 1;
                    }

                    if ((stokHareket.IOCODE ?? 0) == 2)//Giriş ise
                    {
                        stokHareket.STATUS = 1;
                    }
                }
                // Package service lines keep their LINENET and VATAMNT but have VATMATRAH zeroed
                // after all the arithmetic above.
                if ((stokHareket.LINETYPE ?? 0) == 5) //Paket Hizmet Satırı
                {
                    stokHareket.VATMATRAH = 0;
                }







                // TOTAL, VATAMNT and LINENET are stored as absolute values; a quantity of -3 at
                // price 10 gives TOTAL -30, saved as 30. VATMATRAH and the discount totals keep
                // their sign, and null values stay null because ?? only feeds the comparison.
                if ((stokHareket.TOTAL ?? 0) < 0) { stokHareket.TOTAL = -1 * (stokHareket.TOTAL ?? 0); }
                if ((stokHareket.VATAMNT ?? 0) < 0) { stokHareket.VATAMNT = -1 * (stokHareket.VATAMNT ?? 0); }
                if ((stokHareket.LINENET ?? 0) < 0) { stokHareket.LINENET = -1 * (stokHareket.LINENET ?? 0); }

                // Returning here skips the write, the GUID record, serial/lot rows, demand pegging
                // and the TUP steps, so the caller gets a fully priced but unsaved entity.
                if (!kaydet)
                {
                    return stokHareket;
                }

               
                // TUP lines on transaction codes 1, 7 and 8 are not written when their price is
                // zero or negative, which includes discount lines, whose PRICE is 0. A null PRICE
                // fails the <= test, so such a line is written.
                bool hareketEkle = true;
                if (stokHareket.SPECODE == "TUP")
                {
                    if (stokHareket.TRCODE == 1 || stokHareket.TRCODE == 7 || stokHareket.TRCODE == 8)
                    {
                        if (stokHareket.PRICE <= 0)
                        {
                            hareketEkle = false;
                        }                       
                    }
                }
                if (hareketEkle==true)
                {
                    // The insert goes through a new BLL_STLINE. LOGICALREF is read from the entity
                    // afterwards, both for demand pegging and for the copy onto the detail below.
                    new BLL_STLINE().Add(stokHareket);

                    //https://forum.logo.com.tr/forum/topic/5717-xprice/

                    if (item.DEMAND_LINE_REF > 0)
                    {
                        // Demand pegging is recorded only for production exits, meaning TRCODE 25
                        // with ioCode 3 on a detail that carries DEMAND_LINE_REF. Other
                        // demand-linked lines only get DEMPEGGEDAMNT set.
                        if (stokHareket.TRCODE == 25 && ioCode == 3)
                        {
                            new BLL_DEMANDPEGGING().Ekle((int)item.DEMAND_LINE_REF, 2, stokHareket);
                        }


                    }
                    // This copy must happen before SeriLotHareketEkle, which stores
                    // detay.LOGICALREF as the STTRANSREF of each serial/lot row.
                    item.LOGICALREF = stokHareket.LOGICALREF;
                    // SOURCEINDEX was set from kaynakDepo, so invenNo is normally that warehouse.
                    // The -1 value makes SeriLotHareketEkle fall back to the detail's SOURCEINDEX,
                    // which also happens when kaynakDepo itself is -1.
                    short invenNo = (stokHareket.SOURCEINDEX ?? -1);
                    List<EntSeriLotBelge> seriLotBelgeListesi = new List<EntSeriLotBelge>();

                    // Any exception from parsing SERI_LOT_JSON is discarded and the empty list is
                    // kept, so a missing or malformed value writes no serial/lot rows. A JSON null
                    // literal yields null, which SeriLotHareketEkle also treats as having no
                    // entries.
                    try
                    {
                        seriLotBelgeListesi = JsonConvert.DeserializeObject<List<EntSeriLotBelge>>(item.SERI_LOT_JSON);
                    }
                    catch (Exception ex)
                    {

                    }

                    // Production (25) and code 1 lines pass their own ioCode to the serial/lot
                    // step, and every other code passes 4. With 4, SeriLotHareketEkle links each
                    // entry to an existing SLTRANS row and draws down its remaining amount.
                    SeriLotHareketEkle(item, stokHareket.TRCODE, stokFisID, seriLotBelgeListesi, trCode == 25 || trCode == 1 ? ioCode : (short)4, invenNo);//seri lot ekle
                    // The GUID is recorded only after the line and its serial/lot rows were
                    // attempted, so a line skipped by the TUP price rule can be offered again.
                    eklenenGuidler.Add(stokHareket.GUID);
                }

                //TUP HAREKETLERİ
                if (lineType == 0 && item.SPECODE == "TUP")
                {
                    // The TUP lifecycle step runs for every TUP material line that gets this far,
                    // including one skipped by the price rule above. In that case the entity
                    // passed in never went through Add.
                    ZEN_TUP_YASAM_DONGUSU ent_TUP_YasamDongusu = TupYasamDongusuEkle(item, items, stokHareket, stokFisID, trCode, clientRef, ioCode);


                    //Muayene hareketi varsa
                    try
                    {
                        // Everything in this block, including the identity-card update, sits in a
                        // try whose catch discards any exception. A bad MUAYENE_JSON or a failed
                        // write just leaves no inspection row. A failure after the card update
                        // leaves the card changed without an inspection row.
                        if (!string.IsNullOrEmpty(item.MUAYENE_JSON))
                        {
                            // Inspection rows are written only when the lifecycle record came back
                            // with HAREKET_TIPI 102.
                            if (ent_TUP_YasamDongusu.HAREKET_TIPI == 102)
                            {
                                ZEN_TUP_MUAYENE ent_TUP_Muayene = JsonConvert.DeserializeObject<ZEN_TUP_MUAYENE>(item.MUAYENE_JSON);
                                // A fresh MUAYENE_GUID and the lifecycle ID replace whatever the
                                // JSON carried, tying the inspection to the record just created.
                                ent_TUP_Muayene.MUAYENE_GUID = Guid.NewGuid();
                                ent_TUP_Muayene.TUP_YASAM_DONGUSU_ID = ent_TUP_YasamDongusu.ID;

                                // ISLEM defaults to 1 when null, so only an explicit 2 updates the
                                // identity card found by TUP_KIMLIK_KART_ID. Example: a
                                // TEST_TARIHI_PERIYOT of 5 sets SON_TEST_TARIHI to now and
                                // GELECEK_TEST_TARIHI to five years from now, and a null period
                                // uses 10 years. When no card matches, the update is skipped but
                                // the inspection row is still added.
                                if ((ent_TUP_Muayene.ISLEM??1)==2)
                                {
                                    int kutletestPeriyot = int.Parse((ent_TUP_Muayene.TEST_TARIHI_PERIYOT??10).ToString());
                                    ZEN_TUP_KIMLIK_KARTI ent_KimlikKarti = new BLL_TUP_KIMLIK_KARTI().GetAll(a=>a.ID==ent_TUP_YasamDongusu.TUP_KIMLIK_KART_ID).FirstOrDefault();
                                    if (ent_KimlikKarti!=null)
                                    {
                                        ent_KimlikKarti.SON_TEST_TARIHI = DateTime.Now;
                                        ent_KimlikKarti.GELECEK_TEST_TARIHI = DateTime.Now.AddYears(kutletestPeriyot);

                                        new BLL_TUP_KIMLIK_KARTI().Update(ent_KimlikKarti);

                                    
                                    }
                                }
                                new BLL_TUP_MUAYENE().Add(ent_TUP_Muayene);                               
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }


                }

                // The returned entity carries whatever LOGICALREF the write left on it, or its
                // unsaved values when the TUP price rule skipped the write.
                return stokHareket;
            }
            else
            {
                // Sentinel for a detail this instance already wrote. Callers can test LOGICALREF
                // == -1; no other field is set.
                return new LG_001_01_STLINE() { LOGICALREF = -1 };
            }
        }
        private void TupKiraOdenenGunEkle(MELVEREX.Model.LG_001_01_STLINE hd)
        {
            //kira faturası kayıt ediliyorsa kira ödenen günleri güncellik oluyorum
            ZEN_TUP_KIRA_ODENEN_GUN entTupKiraOdenenGun = new BLL_ZEN_TUP_KIRA_ODENEN_GUN().GetAll(a => a.TYD_ID == hd.CAMPAIGNREFS5).FirstOrDefault();
            if (entTupKiraOdenenGun != null)
            {
                entTupKiraOdenenGun.ODENEN_GUN = entTupKiraOdenenGun.ODENEN_GUN + hd.AMOUNT;
                new BLL_ZEN_TUP_KIRA_ODENEN_GUN().Update(entTupKiraOdenenGun);
            }
            else
            {
                entTupKiraOdenenGun = new ZEN_TUP_KIRA_ODENEN_GUN();
                entTupKiraOdenenGun.TYD_ID = hd.CAMPAIGNREFS5;
                entTupKiraOdenenGun.TUP_SERI = hd.LINEEXP;
                entTupKiraOdenenGun.CARI_ID = hd.CLIENTREF;
                entTupKiraOdenenGun.ODENEN_GUN = hd.AMOUNT;
                new BLL_ZEN_TUP_KIRA_ODENEN_GUN().Add(entTupKiraOdenenGun);
            }
        }
        /// <summary>
        /// Creates a TUP lifecycle record for a stock line through BLL_TUP_YASAM_DONGUSU.Ekle and
        /// returns it, with arguments that depend on the transaction code. Production (25) replaces
        /// clientRef with -1 and writes only for the ioCode 3 line; for any other ioCode it returns
        /// the new, unsaved record built first. Codes 7 and 8 pass orderType 0, sourceindex -99 and
        /// the line's LINENET as the total. Other codes pass a null orderType, the detail's
        /// SOURCEINDEX and a total of 0.
        /// </summary>
        public ZEN_TUP_YASAM_DONGUSU TupYasamDongusuEkle(MELVEREX.Entities.Objects.LS_SiparisDetay item,List<MELVEREX.Entities.Objects.LS_SiparisDetay> items, LG_001_01_STLINE ent, int stokFisID, short trCode, int clientRef, short ioCode)
        {
            ZEN_TUP_YASAM_DONGUSU ent_TUP_YasamDongusu = new ZEN_TUP_YASAM_DONGUSU();
            short? orderType = null;
            // The cast runs before any branch, so item.SOURCEINDEX is read even on the production
            // path, which passes the line's DESTINDEX instead of sourceindex.
            short sourceindex = (short)item.SOURCEINDEX;

            //harkteler logoya gönderdiği için TUP devir işlemlerini hareker tablosundan alıyoruz.
            if (trCode == 25)
            {

                // For production, clientRef becomes -1, and the Ekle call passes it in both places
                // that take clientRef.
                clientRef = -1;
            }
            else if (trCode == 7 || trCode == 8)
            {

                orderType = 0;
                sourceindex = -99;
            }

            double TOPLAM = 0;

            // Only codes 7 and 8 carry an amount into the lifecycle. TOPLAM takes the line's
            // LINENET, which StokHareketEkle has already divided by the VAT factor for code 7. For
            // every other code, or a null LINENET, TOPLAM stays 0.
            if (trCode == 7 || trCode == 8)
            {
                if (ent.LINENET != null)
                {
                    TOPLAM =(double) ent.LINENET;
                }
            }

            if (trCode == 25)
            {
                // Any other ioCode on a production line skips Ekle, so the caller receives the
                // empty ZEN_TUP_YASAM_DONGUSU created at the start of the method.
                if (ioCode==3)//sadece ürünlerde , ekstralarda Giriş ve Çıkış kayıt olarak iki satır gönderiyor, çıkış olanı aldık ikinci kayıd bununla eşleştiriliyor
                {
                    int? reweRef = null;
                    double? birimReweAmount = null;
                    MELVEREX.Entities.Objects.LS_SiparisDetay hd = items.Where(a => a.SPECODE2 == item.SPECODE2 && a.SPECODE == "GAZ").FirstOrDefault();
                    if (hd != null)
                    {
                        if (trCode == 1)//sipariş iptallerinde rewe gelmiyor.
                        {
                            reweRef = hd.UOMREF;
                            birimReweAmount = hd.AMOUNT;
                        }
                    }
                    // Compared with the general call below, production passes the line's DESTINDEX
                    // where that call passes sourceindex, and null where it passes
                    // TUP_SATIS_DEPOZITO_DURUM.
                    ent_TUP_YasamDongusu = new BLL_TUP_YASAM_DONGUSU().Ekle(item.TUP_BARKOD, item.TYD_ACIKLAMA, (short)item.TUP_HAREKET_TUR_ID, stokFisID.ToString(), item.SPEC_FIELD3, ent.LOGICALREF, 0, clientRef, (int)item.TKK_ID, clientRef, (short)ent.DESTINDEX, (short)ent.SOURCEINDEX, TOPLAM, item.SALESMANREF, orderType, null, reweRef, birimReweAmount, true);
                }
            }
            else
            {
               
                // stokFisID is passed as text, and ent.LOGICALREF links the lifecycle record to
                // the stock line. When the TUP price rule skipped the write, the link holds
                // whatever LOGICALREF the unsaved entity carries.
                ent_TUP_YasamDongusu = new BLL_TUP_YASAM_DONGUSU().Ekle(item.TUP_BARKOD, item.TYD_ACIKLAMA, (short)item.TUP_HAREKET_TUR_ID, stokFisID.ToString(), item.SPEC_FIELD3, ent.LOGICALREF, 0, clientRef, (int)item.TKK_ID, clientRef, sourceindex, (short)ent.SOURCEINDEX, TOPLAM, item.SALESMANREF, orderType, item.TUP_SATIS_DEPOZITO_DURUM,null, null, true);
            }




            return ent_TUP_YasamDongusu;

        }
        //StokHareketSeriLotEkle
        void SeriLotHareketEkle(MELVEREX.Entities.Objects.LS_SiparisDetay detay, short? trCode, int stFisRef, List<EntSeriLotBelge> seriLotBelgeListesi, short ioCode = 4, short invenNo = -1)
        {
            // Writes one SLTRANS row per entry, and a null or empty list writes nothing. With
            // ioCode 4, each entry's LOGICALREF names an existing SLTRANS row; that row supplies
            // the expiry date and stock line ref, and its REMAMOUNT is reduced by the quantity
            // used. Other ioCode values write rows with no such link.
            if (seriLotBelgeListesi != null && seriLotBelgeListesi.Count > 0)//seri lot varsa
            {
                foreach (EntSeriLotBelge seriLotItem in seriLotBelgeListesi)
                {
                    // Only the ioCode 4 path uses the entry's LOGICALREF. Other codes store 0 as
                    // INSLTRANSREF, 0 as INTRANSREF and INSLAMOUNT, and the current time as
                    // expiry.
                    int seriLotGirenHareketID = ioCode == 4 ? seriLotItem.LOGICALREF : 0;
                    LG_001_01_SLTRANS slGiris = null;//eski
                    DateTime sonKullanmaTarihi = DateTime.Now;
                    int girenStokHareketID = 0;
                    double girenMiktar = 0;
                    if (ioCode == 4)
                    {
                        // The referenced row must exist, because slGiris is dereferenced at once,
                        // outside the try further down. A missing row ends the whole call with an
                        // exception and leaves later entries unwritten.
                        slGiris = new BLL_SLTRANS().GetAll(a => a.LOGICALREF == seriLotGirenHareketID).FirstOrDefault();
                        sonKullanmaTarihi = slGiris.EXPDATE ?? DateTime.Now;
                        girenStokHareketID = slGiris.STTRANSREF ?? 0;
                        girenMiktar = seriLotItem.AMOUNT;
                    }

                    // The counter advances before the write is attempted, so a discarded failure
                    // leaves a gap in LINENR. Int16.Parse throws OverflowException once the
                    // counter passes 32767.
                    slTranslineNr++;
                    LG_001_01_SLTRANS slTrans = new LG_001_01_SLTRANS();//yeni

                    slTrans.ADJPRCOSTCURRUFRS = 0;
                    slTrans.ADJPRCOSTUFRS = 0;
                    // KULLANILACAK_MIKTAR, the quantity taken from this serial or lot, drives
                    // AMOUNT, MAINAMOUNT and the remaining amounts. seriLotItem.AMOUNT is kept
                    // only as INSLAMOUNT on the ioCode 4 path.
                    slTrans.AMOUNT = seriLotItem.KULLANILACAK_MIKTAR;
                    slTrans.ATAXPRCOST = 0;
                    slTrans.ATAXPRCOSTCURR = 0;
                    slTrans.CANCELLED = 0;
                    slTrans.DATE_ = DateTime.Now;
                    slTrans.DIFFPRCOST = 0;
                    slTrans.DIFFPRCOSTCURR = 0;
                    slTrans.DIFFPRCOSTCURRUFRS = 0;
                    slTrans.DIFFPRCOSTUFRS = 0;
                    slTrans.DISTORDLNREF = 0;
                    slTrans.DISTORDREF = 0;
                    slTrans.EXIMFCTYPE = 0;
                    slTrans.EXIMFILEREF = 0;
                    slTrans.EXIMPROCNR = 0;
                    slTrans.EXPDATE = sonKullanmaTarihi;//GİREN SERİ LOTUN SKT TARİHİ.

                    // FICHETYPE stores the stock line's TRCODE, while SLTYPE below takes the
                    // detail's TRACK_TYPE.
                    slTrans.FICHETYPE = trCode;
                    slTrans.GROSSUINFO1 = 0;
                    slTrans.GROSSUINFO2 = 0;
                    slTrans.GRPBEGCODE = "";
                    slTrans.GRPENDCODE = "";
                    // Each serial/lot row gets its own new GUID, unlike the stock line, whose GUID
                    // is the detail's.
                    slTrans.GUID = Guid.NewGuid().ToString();
                    slTrans.UINFO1 = detay.UINFO1;
                    slTrans.UINFO2 = detay.UINFO2;
                    slTrans.UINFO3 = detay.UINFO3 != null ? detay.UINFO3 : 0;
                    slTrans.UINFO4 = detay.UINFO4 != null ? detay.UINFO4 : 0;
                    slTrans.UINFO5 = detay.UINFO5 != null ? detay.UINFO5 : 0;
                    slTrans.UINFO6 = detay.UINFO6 != null ? detay.UINFO6 : 0;
                    slTrans.UINFO7 = detay.UINFO7 != null ? detay.UINFO7 : 0;
                    slTrans.UINFO8 = detay.UINFO8 != null ? detay.UINFO8 : 0;
                    slTrans.UOMREF = detay.UOMREF ?? 0;
                    slTrans.VARIANTREF = 0;
                    slTrans.WFSTATUS = 0;
                    slTrans.INDORDSLTRNREF = 0;
                    slTrans.INFIDX = 0;
                    slTrans.INFIDXUFRS = 0;
                    slTrans.INPLNSLTRANSREF = 0;
                    slTrans.INSLAMOUNT = girenMiktar;
                    slTrans.INSLTRANSREF = seriLotGirenHareketID;//çıkan hareketler için önem taşıyor
                    slTrans.INTRANSREF = girenStokHareketID;//çıkan hareketler için önem taşıyor
                    // invenNo -1 falls back to the detail's SOURCEINDEX. StokHareketEkle passes
                    // the line's SOURCEINDEX, which is kaynakDepo.
                    slTrans.INVENNO = invenNo == -1 ? detay.SOURCEINDEX : invenNo;
                    slTrans.IOCODE = ioCode;
                    slTrans.ITEMREF = detay.STOCKREF;
                    slTrans.LINEEXP = "";
                    slTrans.LINENR = Int16.Parse(slTranslineNr.ToString());
                    slTrans.LOCREF = 0;
                    slTrans.LPRODSTAT = 0;
                    slTrans.MADEOFSHRED = 0;
                    // MAINAMOUNT converts the used quantity by the UINFO1/UINFO2 ratio; 3 used
                    // with UINFO1 12 and UINFO2 1 gives 36.
                    slTrans.MAINAMOUNT = seriLotItem.KULLANILACAK_MIKTAR * (detay.UINFO1 / detay.UINFO2);
                    slTrans.MAINSLLNREF = 0;
                    slTrans.NOTSHIPPED = 0;
                    slTrans.ORGLOGICREF = 0;
                    slTrans.ORGLOGOID = "";
                    slTrans.OUTCOST = 0;
                    slTrans.OUTCOSTCURR = 0;
                    slTrans.OUTCOSTCURRUFRS = 0;
                    slTrans.OUTCOSTUFRS = 0;
                    slTrans.PRDORDREF = 0;
                    slTrans.PRDORDSLPLNRESERVE = 0;
                    slTrans.QCTRANSFERAMNT = 0;
                    slTrans.QCTRANSFERREF = 0;
                    slTrans.RATESCORE = 0;
                    slTrans.RECSTATUS = 0;

                    // On the ioCode 4 path both remaining fields are the linked row's AMOUNT minus
                    // the quantity used, e.g. 50 - 20 = 30. On other paths they equal the used
                    // quantity.
                    slTrans.REMAMOUNT = ioCode == 4 ? slGiris.AMOUNT - seriLotItem.KULLANILACAK_MIKTAR : seriLotItem.KULLANILACAK_MIKTAR; //girenin kalan aşaması veya çıkanın ta kendisi
                    slTrans.REMLNUNITAMNT = ioCode == 4 ? slGiris.AMOUNT - seriLotItem.KULLANILACAK_MIKTAR : seriLotItem.KULLANILACAK_MIKTAR;//girenin kalan aşaması veya çıkanın ta kendisi  

                    slTrans.SERIQCOK = 0;
                    slTrans.SITEID = 0;
                    slTrans.SLREF = seriLotItem.SLREF;//seriLol Nosunun referansı
                    slTrans.SLTYPE = detay.TRACK_TYPE;
                    slTrans.SOURCETYPE = 0;
                    slTrans.SOURCEWSREF = 0;
                    slTrans.STATUS = 0;
                    slTrans.STFICHEREF = stFisRef;
                    // STTRANSREF ties the row to its stock line through the LOGICALREF that
                    // StokHareketEkle copied onto the detail after the insert.
                    slTrans.STTRANSREF = detay.LOGICALREF;


                    // The insert and the draw-down of the linked row share one try; any exception
                    // is discarded and the loop moves on to the next entry. If the insert succeeds
                    // but the update fails, the new row exists while the linked row's REMAMOUNT
                    // stays unreduced.
                    try
                    {
                        new OBREVIK.BLL_SLTRANS().Add(slTrans);

                        if (ioCode == 4)//giriş hareketine Rem amount güncelleniyor.
                        {
                            // The linked row's REMAMOUNT drops by the used quantity, e.g. 35 - 20
                            // = 15, so each use is subtracted once from what remains on that row.
                            slGiris.REMAMOUNT = slGiris.REMAMOUNT - slTrans.AMOUNT; //girenin katarlı hareket miktarından, kullanık serilerin miktarınıözet olarak düşüyorm
                            new BLL_SLTRANS().Update(slGiris);
                        }
                    }
                    catch (Exception)
                    {

                    }


                }
            }


        }
        /// <summary>
        /// Builds and writes one production stock line from a bill-of-materials row and returns the
        /// LOGICALREF read back after Add. It has no duplicate check, no kaydet switch and no
        /// serial/lot, pegging or TUP steps. VAT, discounts, currency and campaign fields are all
        /// 0, and tarih defaults to the current time.
        /// </summary>
        public int StokHareketEkleUretim(VW_001_BOM_LINE item, short lineNumber, int stokFisID, int faturaID, int parentLineRef, int clientRef, short lineType, short billed, short trCode, short kaynakDepo, short hedefDepo, short ioCode, short affectRisk, int abVatStatus = 0, DateTime? tarih = null, int? hizliUretimId = null)
        {
            // FIYAT_ATAMASI from the system settings selects the price source and stays 0 when
            // URETIM_AYAR is missing. Any value other than 1, 2, 3 or 5 leaves PRICE unassigned
            // below.
            short fiyatAtamasi = 0;
            AyarEntity ent_Ayar = MELVEREX.BaseRepository.sistemAyarlari;
            if (ent_Ayar.URETIM_AYAR != null)
            {
                fiyatAtamasi = ent_Ayar.URETIM_AYAR.FIYAT_ATAMASI;
            }
            short returnCostType = 0;
            // Only code 3 sets return cost type 1 here, whereas StokHareketEkle also does so for
            // code 2.
            if (trCode == 3) { returnCostType = 1; }//satış sonucu deflator yapılmıyor alış çıkış hareketlerinde yapılıyor.

            LG_001_01_STLINE stokHareket = new LG_001_01_STLINE();
            stokHareket.LINETYPE = lineType; //Satır Tipi
            stokHareket.PREVLINEREF = 0; //Önceki Satır Referansı
            stokHareket.PREVLINENO = 0; //Önceki Satır Numarası
            stokHareket.DETLINE = 0; //Detay Satırı
            stokHareket.TRCODE = trCode; //1: Satış Siparişi, 2: Toptan Satış İrsaliyesi, 3: Alış İrsaliyesi, 4: Satış İrsaliyesi, 5: Alınan Toptan Sipariş, 6: Alış İade İrsaliyesi, 12: Perakende Satış İrsaliyesi, 13: Sarf Fişi, 21: Tüketim/İsraf Fişi, 24: Fire Fişi, 25: Üretim Fişi, 26: Entegrasyon Alış/Satış Faturasının irsaliyesi, 66: Depolar Arası Transfer Fişi, 68: Depo Talep Fişi, 71: Depolar Arası Transfer, 999: Raporlama, 255: Seri Fiş(Giriş), 256: Seri Fiş(Çıkış)
            // The line date and FTIME use tarih when given, otherwise the current time. MONTH_ and
            // YEAR_ further down use the current clock in every case.
            stokHareket.DATE_ = DorsaRel.TarihIslemleri.TarihGetir(tarih ?? DateTime.Now);

            stokHareket.FTIME = Ortak.ZamanGetir(tarih ?? DateTime.Now); //Zaman
            stokHareket.GLOBTRANS = 0; //Genel/Bölge ?
            stokHareket.CALCTYPE = 0; //Hesap Tipi
            stokHareket.PRODORDERREF = 0; //Üretim Emri Referansı
            stokHareket.SOURCETYPE = 0; //Kaynak Tipi
            // The BOM row's own source warehouse, when set, overrides kaynakDepo for both index
            // and cost group. Example: KaynakDepoNr 3 with kaynakDepo 1 gives 3, and a null
            // KaynakDepoNr gives 1.
            stokHareket.SOURCEINDEX = (short)(item.KaynakDepoNr ?? kaynakDepo ); //Kaynak Depo Ambarı
            stokHareket.SOURCECOSTGRP = (short)(item.KaynakDepoNr ?? kaynakDepo); //Kaynak Depo Maliyet Gurubu
            stokHareket.SOURCEWSREF = 0; //Kaynak Reyon  Referansı
            stokHareket.SOURCEPOLNREF = 0; //Kaynak Lokasyon(Yer) Referansı
            stokHareket.DESTTYPE = 0; //Hedef Tipi
            stokHareket.DESTINDEX = hedefDepo; //Hedef Depo Ambarı
            stokHareket.DESTCOSTGRP = hedefDepo; //Hedef Depo Maliyet Gurubu
            stokHareket.DESTWSREF = 0;  //Hedef Reyon  Referansı
            stokHareket.DESTPOLNREF = 0; //Hedef Lokasyon(Yer) Referansı
            stokHareket.FACTORYNR = 0; //İşyeri Numarası

            stokHareket.IOCODE = ioCode;//3:Çıkış        4:Giriş
            stokHareket.STFICHEREF = stokFisID; //Stok Fişi Referansı
            stokHareket.STFICHELNNO = lineNumber;//Stok Fişi Satır Numarası
            stokHareket.INVOICEREF = faturaID; //Fatura Referansı
            stokHareket.INVOICELNNO = faturaID == 0 ? Int16.Parse("0") : lineNumber; //Fatura Satırı Referansı
            stokHareket.CLIENTREF = clientRef; // Firma Referansı

            stokHareket.VAT = 0; //Kdv Oranı  
            stokHareket.DISTCOST = 0; //Masraf Dağıtımı 
            stokHareket.DISTDISC = 0; //İskonto Dağıtımı Toplamı
            stokHareket.DISCPER = 0;//İskonto Oranı
            stokHareket.AMOUNT = item.AMOUNT; //Miktar                        

            // Settings 3 and 5 default a null cost to 0; e.g. setting 3 with ORTALAMA_MALIYET null
            // gives PRICE 0. Settings 1 and 2 copy SON_SATIN_ALMA_FIYATI and TANIMLI_SATINALMA
            // without a null default.
            if (fiyatAtamasi == 1)
            {
                stokHareket.PRICE = item.SON_SATIN_ALMA_FIYATI;
            }
            else if (fiyatAtamasi == 2)
            {
                stokHareket.PRICE = item.TANIMLI_SATINALMA;
            }
            else if (fiyatAtamasi == 3)
            {
                stokHareket.PRICE = item.ORTALAMA_MALIYET ?? 0;
            }
            else if (fiyatAtamasi == 5)
            {
                stokHareket.PRICE = item.KARMA_MALIYET ?? 0;
            }

            // With VAT and DISTCOST both 0, TOTAL, VATMATRAH and LINENET all equal AMOUNT times
            // PRICE, and VATAMNT is 0; AMOUNT 4 at PRICE 2.5 gives 10, 10, 10 and 0. AMOUNT is
            // read with .Value and must be set.
            stokHareket.TOTAL = item.AMOUNT.Value * stokHareket.PRICE; //Toplam Tutar
            stokHareket.VATMATRAH = stokHareket.TOTAL - stokHareket.DISTCOST; // KDV'siz Tutar
            stokHareket.LINENET = stokHareket.VATMATRAH;

            stokHareket.STOCKREF = item.ITEMREF; //Malzeme Referansı (Fatura Kalemi Referansı)
            stokHareket.VATAMNT = (stokHareket.VATMATRAH * stokHareket.VAT) / 100; //KDV tutarı

            stokHareket.DISCPER = 0;// İskonto Oranı

            stokHareket.UOMREF = item.UOMREF; //Birim Referansı
            stokHareket.USREF = item.USREF;
            stokHareket.UINFO1 = item.UINFO1;
            stokHareket.UINFO2 = item.UINFO2;
            stokHareket.PRCURR = 0;
            stokHareket.PRPRICE = 0;
            stokHareket.DEDUCTIONPART1 = 0;
            stokHareket.DEDUCTIONPART2 = 0;


            stokHareket.ORDTRANSREF = 0;
            stokHareket.ORDFICHEREF = 0;



            stokHareket.CENTERREF = 0;
            stokHareket.ACCOUNTREF = 0;
            stokHareket.VATACCREF = 0;
            stokHareket.VATCENTERREF = 0;
            stokHareket.PRACCREF = 0;
            stokHareket.PRCENTERREF = 0;
            stokHareket.PRVATACCREF = 0;
            stokHareket.PRVATCENREF = 0;
            stokHareket.PROMREF = 0;
            stokHareket.PAYDEFREF = 0;
            stokHareket.SPECODE = item.SPECODE != null ? item.SPECODE : "";    //Özel kod
            stokHareket.DELVRYCODE = "";
            stokHareket.TRCURR = 0;
            stokHareket.TRRATE = 0; //Döviz Kuru TL ise 0
            // REPORTRATE is fixed at 0 here, whereas StokHareketEkle takes it from the caller.
            stokHareket.REPORTRATE = 0; // Raporlama Kuru
            stokHareket.DISTEXP = 0;
            stokHareket.DISTPROM = 0;
            stokHareket.LINEEXP = item.BOMLINEEXP; //Açıklama
            stokHareket.UINFO3 = item.UINFO3 != null ? item.UINFO3 : 0;
            stokHareket.UINFO4 = item.UINFO4 != null ? item.UINFO4 : 0;
            stokHareket.UINFO5 = item.UINFO5 != null ? item.UINFO5 : 0;
            stokHareket.UINFO6 = item.UINFO6 != null ? item.UINFO6 : 0;
            stokHareket.UINFO7 = item.UINFO7 != null ? item.UINFO7 : 0;
            stokHareket.UINFO8 = item.UINFO8 != null ? item.UINFO8 : 0;
            stokHareket.GROSSUINFO1 = item.GROSSUINFO1 != null ? item.GROSSUINFO1 : 0;
            stokHareket.GROSSUINFO2 = item.GROSSUINFO2 != null ? item.GROSSUINFO2 : 0;


            stokHareket.PLNAMOUNT = 0;
            stokHareket.VATINC = 0;
            stokHareket.BILLEDITEM = 0;
            stokHareket.BILLED = billed;
            stokHareket.CPSTFLAG = 0;
            stokHareket.RETCOSTTYPE = returnCostType;

            stokHareket.SOURCELINK = 0;
            stokHareket.RETCOST = 0;
            stokHareket.RETCOSTCURR = 0;
            stokHareket.OUTCOST = 0;
            stokHareket.OUTCOSTCURR = 0;
            stokHareket.RETAMOUNT = 0;
            stokHareket.FAREGREF = 0;
            stokHareket.FAATTRIB = 0;
            stokHareket.CANCELLED = 0;
            stokHareket.DISTADDEXP = 0;
            stokHareket.FADACCREF = 0;
            stokHareket.FADCENTERREF = 0;
            stokHareket.FARACCREF = 0;
            stokHareket.FARCENTERREF = 0;
            stokHareket.DIFFPRICE = 0;
            stokHareket.DIFFPRCOST = 0;
            stokHareket.DECPRDIFF = 0;
            stokHareket.LPRODSTAT = 0;
            stokHareket.PRDEXPTOTAL = 0;
            stokHareket.DIFFREPPRICE = 0;
            stokHareket.DIFFPRCRCOST = 0;
            stokHareket.SALESMANREF = 0;
            stokHareket.FAPLACCREF = 0;
            stokHareket.FAPLCENTERREF = 0;
            stokHareket.OUTPUTIDCODE = "";
            stokHareket.DREF = 0;
            // COSTRATE is 1 only for code 13 lines, the code that uretimSatirlariGetir filters on;
            // every other code gets 0.
            stokHareket.COSTRATE = (stokHareket.TRCODE ?? 0) == 13 ? 1 : 0;
            stokHareket.XPRICEUPD = 0;
            stokHareket.XPRICE = 0;
            stokHareket.XREPRATE = 0;
            stokHareket.DISTCOEF = 0;
            stokHareket.TRANSQCOK = 0;
            stokHareket.SITEID = 0;
            stokHareket.RECSTATUS = 1; //Kayıt Durumu
            stokHareket.ORGLOGICREF = 0;
            stokHareket.WFSTATUS = 0;
            stokHareket.POLINEREF = 0;
            stokHareket.PLNSTTRANSREF = 0;
            stokHareket.NETDISCFLAG = 0;
            stokHareket.NETDISCPERC = 0;
            stokHareket.NETDISCAMNT = 0;
            stokHareket.VATCALCDIFF = 0;
            stokHareket.CONDITIONREF = 0;
            stokHareket.DISTORDERREF = 0;
            stokHareket.DISTORDLINEREF = 0;
            stokHareket.CAMPAIGNREFS1 = 0;
            stokHareket.CAMPAIGNREFS2 = 0;
            stokHareket.CAMPAIGNREFS3 = 0;
            stokHareket.CAMPAIGNREFS4 = 0;
            stokHareket.CAMPAIGNREFS5 = 0;
            stokHareket.POINTCAMPREF = 0;
            stokHareket.CAMPPOINT = 0;
            stokHareket.PROMCLASITEMREF = 0;
            stokHareket.CMPGLINEREF = 0;
            stokHareket.PLNSTTRANSPERNR = 0;
            stokHareket.PORDCLSPLNAMNT = 0;
            stokHareket.VENDCOMM = 0;
            stokHareket.PREVIOUSOUTCOST = 0;
            stokHareket.COSTOFSALEACCREF = 0;
            stokHareket.PURCHACCREF = 0;
            stokHareket.COSTOFSALECNTREF = 0;
            stokHareket.PURCHCENTREF = 0;
            stokHareket.PREVOUTCOSTCURR = 0;
            stokHareket.ABVATAMOUNT = 0;
            stokHareket.ABVATSTATUS = abVatStatus;
            stokHareket.PRRATE = 0;
            stokHareket.ADDTAXRATE = 0;
            stokHareket.ADDTAXCONVFACT = 0;
            stokHareket.ADDTAXAMOUNT = 0;
            stokHareket.ADDTAXPRCOST = 0;
            stokHareket.ADDTAXRETCOST = 0;
            stokHareket.ADDTAXRETCOSTCURR = 0;
            stokHareket.GROSSUINFO1 = 0;
            stokHareket.GROSSUINFO2 = 0;
            stokHareket.ADDTAXPRCOSTCURR = 0;
            stokHareket.ADDTAXACCREF = 0;
            stokHareket.ADDTAXCENTERREF = 0;
            stokHareket.ADDTAXAMNTISUPD = 0;
            stokHareket.INFIDX = 0;
            stokHareket.ADDTAXCOSACCREF = 0;
            stokHareket.ADDTAXCOSCNTREF = 0;
            stokHareket.PREVIOUSATAXPRCOST = 0;
            stokHareket.PREVATAXPRCOSTCURR = 0;
            stokHareket.PRDORDTOTCOEF = 0;
            stokHareket.DEMPEGGEDAMNT = 0;
            stokHareket.STDUNITCOST = 0;
            stokHareket.STDRPUNITCOST = 0;
            stokHareket.COSTDIFFACCREF = 0;
            stokHareket.COSTDIFFCENREF = 0;
            stokHareket.TEXTINC = 0;
            stokHareket.ADDTAXDISCAMOUNT = 0;
            stokHareket.ORGLOGOID = "";
            stokHareket.EXIMFICHENO = "";
            stokHareket.EXIMFCTYPE = 0;
            stokHareket.TRANSEXPLINE = 0;
            stokHareket.INSEXPLINE = 0;
            stokHareket.EXIMWHFCREF = 0;
            stokHareket.EXIMWHLNREF = 0;
            stokHareket.EXIMFILEREF = 0;
            stokHareket.EXIMPROCNR = 0;
            stokHareket.EISRVDSTTYP = 0;
            stokHareket.MAINSTLNREF = 0;
            stokHareket.MADEOFSHRED = 0;
            stokHareket.FROMORDWITHPAY = 0;
            stokHareket.PROJECTREF = 0;
            stokHareket.STATUS = 0;
            stokHareket.DORESERVE = 0;
            stokHareket.POINTCAMPREFS1 = 0;
            stokHareket.POINTCAMPREFS2 = 0;
            stokHareket.POINTCAMPREFS3 = 0;
            stokHareket.POINTCAMPREFS4 = 0;
            stokHareket.CAMPPOINTS1 = 0;
            stokHareket.CAMPPOINTS2 = 0;
            stokHareket.CAMPPOINTS3 = 0;
            stokHareket.CAMPPOINTS4 = 0;
            stokHareket.CMPGLINEREFS1 = 0;
            stokHareket.CMPGLINEREFS2 = 0;
            stokHareket.CMPGLINEREFS3 = 0;
            stokHareket.CMPGLINEREFS4 = 0;
            stokHareket.PRCLISTREF = 0;
            stokHareket.PORDSYMOUTLN = 0;
            stokHareket.MONTH_ = Int16.Parse(DateTime.Now.Month.ToString()); //Ay
            stokHareket.YEAR_ = Int16.Parse(DateTime.Now.Year.ToString());//Yıl
            stokHareket.EXADDTAXRATE = 0;
            stokHareket.EXADDTAXCONVF = 0;
            stokHareket.EXADDTAXAREF = 0;
            stokHareket.EXADDTAXCREF = 0;
            stokHareket.OTHRADDTAXAREF = 0;
            stokHareket.OTHRADDTAXCREF = 0;
            stokHareket.EXADDTAXAMNT = 0;
            stokHareket.AFFECTCOLLATRL = 0;
            stokHareket.ALTPROMFLAG = 0;
            stokHareket.EIDISTFLNNR = 0;
            stokHareket.EXIMTYPE = 0;
            stokHareket.VARIANTREF = item.VARIANTREF != null ? item.VARIANTREF : 0;
            stokHareket.CANDEDUCT = 0;
            stokHareket.OUTREMAMNT = 0;
            stokHareket.OUTREMCOST = 0;
            stokHareket.OUTREMCOSTCURR = 0;
            stokHareket.REFLVATACCREF = 0;
            stokHareket.REFLVATOTHACCREF = 0;
            stokHareket.PARENTLNREF = parentLineRef;
            stokHareket.AFFECTRISK = affectRisk;
            stokHareket.INEFFECTIVECOST = 0;
            stokHareket.ADDTAXVATMATRAH = 0;
            stokHareket.REFLACCREF = 0;
            stokHareket.REFLOTHACCREF = 0;
            stokHareket.CAMPPAYDEFREF = 0;
            stokHareket.RELTRANSLNREF = 0;
            stokHareket.FROMTRANSFER = 0;
            stokHareket.COSTDISTPRICE = 0;
            stokHareket.COSTDISTREPPRICE = 0;
            stokHareket.DIFFPRICEUFRS = 0;
            stokHareket.DIFFREPPRICEUFRS = 0;
            stokHareket.OUTCOSTUFRS = 0;
            stokHareket.OUTCOSTCURRUFRS = 0;
            stokHareket.DIFFPRCOSTUFRS = 0;
            stokHareket.DIFFPRCRCOSTUFRS = 0;

            stokHareket.RETCOSTUFRS = 0;
            stokHareket.RETCOSTCURRUFRS = 0;
            stokHareket.OUTREMCOSTUFRS = 0;
            stokHareket.OUTREMCOSTCURRUFRS = 0;
            stokHareket.INFIDXUFRS = 0;
            stokHareket.ADJPRICEUFRS = 0;
            stokHareket.ADJREPPRICEUFRS = 0;
            stokHareket.ADJPRCOSTUFRS = 0;
            stokHareket.ADJPRCRCOSTUFRS = 0;
            stokHareket.COSTDISTPRICEUFRS = 0;
            stokHareket.COSTDISTREPPRICEUFRS = 0;
            stokHareket.PURCHACCREFUFRS = 0;
            stokHareket.PURCHCENTREFUFRS = 0;
            stokHareket.COSACCREFUFRS = 0;
            stokHareket.COSCNTREFUFRS = 0;
            stokHareket.PROUTCOSTUFRSDIFF = 0;
            stokHareket.PROUTCOSTCRUFRSDIFF = 0;
            stokHareket.UNDERDEDUCTLIMIT = 0;
            stokHareket.GLOBALID = "";
            // A fresh GUID is generated on each call, so the same BOM row passed twice is written
            // twice rather than rejected.
            stokHareket.GUID = Guid.NewGuid().ToString();
            // BOMLINEEXP fills both LINEEXP and SPECODE2, with an empty-string default only for
            // SPECODE2.
            stokHareket.SPECODE2 = item.BOMLINEEXP == null ? "" : item.BOMLINEEXP;//Özel kod (2) 
            stokHareket.OFFERREF = 0;
            stokHareket.OFFTRANSREF = 0;
            stokHareket.VATEXCEPTREASON = "";
            stokHareket.PLNDEFSERILOTNO = "";
            stokHareket.PLNUNRSRVAMOUNT = 0;
            stokHareket.PORDCLSPLNUNRSRVAMNT = 0;
            stokHareket.LPRODRSRVSTAT = 0;
            stokHareket.FALINKTYPE = 0;
            stokHareket.DEDUCTCODE = "";
            stokHareket.UPDTHISLINE = 0;
            stokHareket.VATEXCEPTCODE = "";
            stokHareket.PORDERFICHENO = "";
            // hizliUretimId is stored in QPRODFCREF, the key uretimSatirlariGetir searches by;
            // without it the line gets 0.
            stokHareket.QPRODFCREF = hizliUretimId ?? 0;
            stokHareket.RELTRANSFCREF = 0;
            stokHareket.ATAXEXCEPTREASON = "";
            stokHareket.ATAXEXCEPTCODE = "";

            // A non-null UINFO8 on the BOM row replaces the caller's clientRef. It goes through
            // ToString and int.Parse, so its text must be a whole number.
            if (item.UINFO8 != null)
            {
                stokHareket.CLIENTREF = int.Parse(item.UINFO8.ToString());
            }

            new BLL_STLINE().Add(stokHareket);

            // The new GUID joins eklenenGuidler, so StokHareketEkle on this instance would reject
            // an order detail carrying that same GUID.
            eklenenGuidler.Add(stokHareket.GUID);

            // Callers get only the key read back after Add, not the entity itself.
            return stokHareket.LOGICALREF;
        }

        #region Algılamayan Fonksiyonlar
        /// <summary>
        /// Fetches the stock lines whose QPRODFCREF is in uretimIdList and whose TRCODE is 13.
        /// These match the lines StokHareketEkleUretim writes with a hizliUretimId and trCode 13;
        /// an empty id list matches nothing.
        /// </summary>
        public List<LG_001_01_STLINE> uretimSatirlariGetir(List<int> uretimIdList)
        {
            return new BLL_STLINE().GetAll((a => uretimIdList.Contains((int)a.QPRODFCREF) && (int)a.TRCODE == 13)).ToList();
        }
        #endregion
    }
}
