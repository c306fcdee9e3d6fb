/*
 * Builds one order document per account from a list of per-serial records and saves the whole
 * batch in one call, either as invoices or as dispatch slips depending on a system setting.
 * TopluTupKiraUygula finds the stock item whose SPECODE is "KIRA" and groups the input by account
 * through MusteriBazliKiraListesiGrupla. It turns each record into a detail line priced as unit
 * price times day count, then totals those lines into the header. KiraYasamDongusuDuzeltme works
 * on its own: it reads records through kiraListesi and stores each detail's total day count as a
 * ZEN_TUP_KIRA_ODENEN_GUN row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.VELVETRA
{
    public class BLL_YM
    {

        /// <summary>
        /// RestSonuc.Sonuc is 1 after a save attempt, or 2 when no stock item has SPECODE "KIRA";
        /// in that case nothing is built or saved. Every detail line of every document points at
        /// that one stock item, and only price, quantity, description and the special codes vary
        /// per record.
        /// </summary>
        public MELVEREX.Entities.BelgeKayitSonuc TopluTupKiraUygula(List<MELVEREX.Entities.TUP_KIRA_SERI_BAZLI> kiraListesi)
        {
            // Supplies the depot number used as SOURCEINDEX on both the header and the lines.
            OBREVIK.Base.KullaniciVeDepo aa = new OBREVIK.Base.BLL_SABIT().KullaniciVeDepoGetir();

            var fatura_sonuc = new MELVEREX.Entities.BelgeKayitSonuc();
            var sonuc = new MELVEREX.Entities.IslemSonucu();
            // If several items share this special code, only the first match is used.
            var kiraStok = new OBREVIK.BLL_ITEMS().GetAll(a=>a.SPECODE== "KIRA").FirstOrDefault();
            if (kiraStok != null)
            {
                int stokID = kiraStok.LOGICALREF;


                // This is the item's first unit row, and its UNITLINEREF becomes every line's
                // UOMREF. The item must have at least one unit row, because the line code below
                // reads it without a null check.
                var stoGenelBirim = new OBREVIK.BLL_ITMUNITA()
                    .GetAll(a=>a.ITEMREF== stokID).FirstOrDefault();

                List<MELVEREX.Entities.TUP_KIRA_SERI_GRUP_ENT>
                    musteriBazliKiraListesi = new OBREVIK.SP.BLL_SP_SERI_BAZLI_KIRA().MusteriBazliKiraListesiGrupla(kiraListesi);

                List<MELVEREX.Entities.Objects._ORDERFICHE_WITH_DETAILS>
                    _ORDERFICHE_WITH_DETAILSs_list = new List<MELVEREX.Entities.Objects._ORDERFICHE_WITH_DETAILS>();

                var cariIDListesi = musteriBazliKiraListesi.Select(a => a.CARI_ID).ToList();
                // Loads all needed account cards in one query, and the loop matches them in
                // memory. The match is dereferenced for the payment and e-invoice fields, so every
                // grouped CARI_ID must exist here.
                var cariListesi = new OBREVIK.BLL_CLCARD().GetAll(a=> cariIDListesi.Contains(a.LOGICALREF)).ToList();

                
                foreach (var uygulanacakMusteriBazliKira in musteriBazliKiraListesi)
                {

                    var cari = cariListesi.Where(a => a.LOGICALREF == uygulanacakMusteriBazliKira.CARI_ID).FirstOrDefault();

                    MELVEREX.Entities.Objects._ORDERFICHE_WITH_DETAILS
                        _ORDERFICHE_WITH_DETAILSs = new MELVEREX.Entities.Objects._ORDERFICHE_WITH_DETAILS();

                    MELVEREX.Entities.Objects.LS_Siparis ls_Siparis = new MELVEREX.Entities.Objects.LS_Siparis();
                    List<MELVEREX.Entities.Objects.LS_SiparisDetay>
                    ls_SiparisDetaylar = new List<MELVEREX.Entities.Objects.LS_SiparisDetay>();
                    // These running sums cover the current account only and restart for each
                    // document.
                    double _totalDiscounted = 0;
                    double _netTotal = 0;
                    double _netTotalWithVat = 0;
                    foreach (var kiraDetay in uygulanacakMusteriBazliKira.DETAYLAR)
                    {
                        double lineTotal = 0;

                        double stokBirimFiyat = kiraDetay.BIRIM_FIYAT;

                        // For example, price 10 and 30 days give 300. A null day count throws
                        // InvalidOperationException through .Value.
                        lineTotal = ((stokBirimFiyat * kiraDetay.ODENECEK_GUN_SERI_BAZLI.Value));

                        _totalDiscounted += lineTotal;

                        // When SELLVAT is null the rate defaults to 20, so 300 becomes 360 and the
                        // header later gets TOTALVAT 360 - 300 = 60.
                        _netTotalWithVat += lineTotal + (lineTotal * (kiraStok.SELLVAT ?? 20) / 100);
                        _netTotal += lineTotal;

                        MELVEREX.Entities.Objects.LS_SiparisDetay ls_SiparisDetay = new MELVEREX.Entities.Objects.LS_SiparisDetay();
                        ls_SiparisDetay.GUID = Guid.NewGuid().ToString();
                        ls_SiparisDetay.VAT = kiraStok.SELLVAT ?? 20;
                        ls_SiparisDetay.AMOUNT = kiraDetay.ODENECEK_GUN_SERI_BAZLI;
                        ls_SiparisDetay.PRICE = kiraDetay.BIRIM_FIYAT;
                        ls_SiparisDetay.STOCKREF = kiraStok.LOGICALREF;
                        ls_SiparisDetay.UOMREF = stoGenelBirim.UNITLINEREF;//Stok Birimi
                        ls_SiparisDetay.USREF = kiraStok.UNITSETREF; // Birim Seti
                        ls_SiparisDetay.DISCOUNT1 = 0; //İskonto 1
                        ls_SiparisDetay.DISCOUNT2 = 0;
                        ls_SiparisDetay.DISCOUNT3 = 0;
                        ls_SiparisDetay.VATINC = 0;
                        ls_SiparisDetay.UINFO1 = 1;//Çarpan Öncesi
                        ls_SiparisDetay.UINFO2 = 1;
                        ls_SiparisDetay.PRCURR = 0;
                        ls_SiparisDetay.PRPRICE = 0;
                        // Takes the depot number of the current user's depot, or 1 when that
                        // number is null.
                        ls_SiparisDetay.SOURCEINDEX = aa.Depo.NR.GetValueOrDefault(1);
                        ls_SiparisDetay.SOURCECOSTGRP = 1; // Fiyat Listesi
                        ls_SiparisDetay.TRCODE = 8; //8 siparis
                        ls_SiparisDetay.DUEDATE = DateTime.Now; //Termin tarihi
                        ls_SiparisDetay.ORGDUEDATE = DateTime.Now; //termin tarihi
                        ls_SiparisDetay.RESERVEDATE = DateTime.Now; // tarih
                        ls_SiparisDetay.PRICE = (kiraDetay.BIRIM_FIYAT);
                        ls_SiparisDetay.TOTAL = (kiraDetay.BIRIM_FIYAT * kiraDetay.ODENECEK_GUN_SERI_BAZLI);
                        ls_SiparisDetay.VATMATRAH = ls_SiparisDetay.TOTAL;
                        // Line VAT uses the same rate as the header sums, for example 300 * 20 /
                        // 100 = 60.
                        ls_SiparisDetay.VATAMNT = (ls_SiparisDetay.VATMATRAH * ls_SiparisDetay.VAT / 100);
                        ls_SiparisDetay.LINEEXP = kiraDetay.STOK_ADI;
                        ls_SiparisDetay.DATE_ = DateTime.Now;
                        // The source record's own STOCKREF is kept here as text, while STOCKREF
                        // above is the shared stock item.
                        ls_SiparisDetay.SPECODE = kiraDetay.STOCKREF.ToString();
                        // An empty serial number, or one over 40 characters, leaves SPECODE2
                        // unset; the line is still added.
                        if (!string.IsNullOrEmpty(kiraDetay.SERI_NO)
                            && kiraDetay.SERI_NO.Length < 41)
                            ls_SiparisDetay.SPECODE2 = kiraDetay.SERI_NO;
                        ls_SiparisDetay.CAMPAIGNREFS5 = kiraDetay.ID;
                        ls_SiparisDetaylar.Add(ls_SiparisDetay);

                    }

                    // Makes a random document number: the GUID's 32 hex digits without dashes, cut
                    // to the first 15.
                    ls_Siparis.FICHENO = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 15);
                    ls_Siparis.DATE_ = DateTime.Now;
                    ls_Siparis.CLIENTREF = uygulanacakMusteriBazliKira.CARI_ID;
                    ls_Siparis.ADDDISCOUNTS = 0; // Determines an amount of discount added.
                    ls_Siparis.TOTALDISCOUNTED = _totalDiscounted; //  Discounted total amount to calculate taxes
                    // Header VAT is the difference between the two running sums, so it equals the
                    // summed line VAT at the same rate.
                    ls_Siparis.TOTALVAT = _netTotalWithVat - _totalDiscounted;// VAT amount added; the part of it added to the manager’s report will be REPORTNET - TOTALDISCOUNTED
                    ls_Siparis.GROSSTOTAL = _totalDiscounted; // Sum of the detail lines’ gross amount
                    ls_Siparis.NETTOTAL = _netTotalWithVat;
                    ls_Siparis.REPORTNET = 0;
                    ls_Siparis.TRNET = _netTotalWithVat;
                    ls_Siparis.GENEXP1 = "";
                    ls_Siparis.GENEXP2 = "";
                    ls_Siparis.GENEXP3 = "";
                    ls_Siparis.SALESMANREF = 0;
                    ls_Siparis.SOURCEINDEX = aa.Depo.NR.GetValueOrDefault(1); //hangi depoya düştüğü. ////HANGİ DEPO 1 veya 2 ya 0 yanlış numara
                    ls_Siparis.STATUS = 1;
                    ls_Siparis.VELVETRA_FIS_TURU = 2;
                    ls_Siparis.PAYDEFREF = cari.PAYMENTREF;
                    ls_Siparis.TRCODE = 8; //8siparis
                    ls_Siparis.POFFERBEGDT = DateTime.Now;
                    ls_Siparis.POFFERENDDT = DateTime.Now;
                    ls_Siparis.SPECODE = "";
                    ls_Siparis.TRADINGGRP = "";
                    ls_Siparis.ACCEPTEINV = cari.ACCEPTEINV;
                    ls_Siparis.EINVOICEID = cari.EINVOICEID;
                    ls_Siparis.PROFILEID = cari.PROFILEID;
                    ls_Siparis.EINVOICETYP = cari.EINVOICETYPE;
                    ls_Siparis.SENDMOD = cari.SENDMOD;
                    ls_Siparis.INSTEADOFDESP = 1;

                    _ORDERFICHE_WITH_DETAILSs.ORDER_FICHE = ls_Siparis;
                    _ORDERFICHE_WITH_DETAILSs.ORDER_DETAILS = ls_SiparisDetaylar;

                    _ORDERFICHE_WITH_DETAILSs_list.Add(_ORDERFICHE_WITH_DETAILSs);

                }

                // A setting value of 1 saves the batch as invoices; any other value saves it
                // through IrsaliyeKaydet with false.
                if (MELVEREX.BaseRepository.sistemAyarlari.VELVETRA_AYARLARI.KIRA_GONDERIM_SEKLI == 1)
                {
                    fatura_sonuc = new OBREVIK.BLL_INVOICE().FaturaKaydet(_ORDERFICHE_WITH_DETAILSs_list);
                }
                else
                {
                    fatura_sonuc = new OBREVIK.BLL_STFICHE().IrsaliyeKaydet(_ORDERFICHE_WITH_DETAILSs_list, false);
                }
                // Setting this after the save means Sonuc 1 replaces any RestSonuc the save
                // returned, while the save's other result fields stay in fatura_sonuc.
                sonuc.Sonuc = 1;
                fatura_sonuc.RestSonuc = sonuc;
            }
            else
            {
                sonuc.Sonuc = 2;
                fatura_sonuc.RestSonuc = sonuc;
            }

            return fatura_sonuc;
        }

        /// <summary>
        /// Reads records from ten years back up to a fixed cutoff date through kiraListesi with
        /// mode 1. It then inserts one row per detail, with ODENEN_GUN taken from
        /// TOPLAM_KIRA_GUN_SAYISI.
        /// </summary>
        public void KiraYasamDongusuDuzeltme()
        {
            OBREVIK.SP.Parametre.SERI_BAZLI_KIRA.Parametre
                par = new OBREVIK.SP.Parametre.SERI_BAZLI_KIRA.Parametre();
            par.TARIH1 = DateTime.Now.AddYears(-10);
            par.TARIH2 = new DateTime(2023, 5, 1);
            par.ARANAN = "";
            par.DETAYLI = 1;
            par.ODENEN_DAHIL = 0;
            par.CARI_ID = -1;
            par.CARI_KOD = "";


            var kirabaglanti = new OBREVIK.SP.BLL_SP_SERI_BAZLI_KIRA().kiraListesi(par, 1);
            kirabaglanti.
                ForEach(p =>
                {
                    short sayac = 0;
                    foreach (var det in p.DETAYLAR)
                    {
                        sayac++;
                        var tblTKOE = new MELVEREX.Model.ZEN_TUP_KIRA_ODENEN_GUN();
                        tblTKOE.TYD_ID = det.ID;
                        tblTKOE.TUP_SERI = det.SERI_NO;
                        tblTKOE.CARI_ID = det.CARI_ID;
                        tblTKOE.ODENEN_GUN = det.TOPLAM_KIRA_GUN_SAYISI;
                        // Each detail is stored through its own Add call.
                        new
                        OBREVIK.BLL_ZEN_TUP_KIRA_ODENEN_GUN().Add(tblTKOE);
                    }
                }

                );
        }
    }
}
