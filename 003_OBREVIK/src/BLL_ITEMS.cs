/*
 * Creates and updates LG_001_ITEMS records and the ITMUNITA, PRCLIST and UNITBARCODE records tied
 * to them, builds a detail object for one item, and offers gzip and hex helpers. Each EkleGuncelle
 * method treats LOGICALREF == -1 as a new record: it fills a fixed set of default columns and
 * passes the entity to Add on a matching BLL class; any other value goes to Update unchanged.
 * HizliUrunEkle chains these methods in a set order, and each later record copies the LOGICALREF
 * of an earlier one as its reference. UrunDetaylari reads several views and tables for one item
 * and turns any exception into an empty result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using EntityFrameworkExtras.EF6;
using System.Data.Entity;
using MELVEREX.Model;
using OBREVIK.View;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using ZENLIB;

namespace OBREVIK
{
    /// <summary>
    /// Business class for LG_001_ITEMS that gets Add, Update and GetAll from BllBaseAbstract, and
    /// also builds the related unit, price and barcode records through their own BLL classes.
    /// </summary>
    public class BLL_ITEMS : BllBaseAbstract<LG_001_ITEMS>
    {
        /// <summary>
        /// Inserts the card when LOGICALREF is -1, otherwise updates it, and returns the same
        /// object it was given. On insert, every listed column is overwritten with a fixed default,
        /// so values the caller put there are lost. Only CODE and NAME3 keep caller input, and
        /// columns not in the list, such as NAME, VAT and UNITSETREF, pass through untouched.
        /// </summary>
        public LG_001_ITEMS StokKartiEkleGuncelle(LG_001_ITEMS stokKarti) {
            if (stokKarti.LOGICALREF == -1)
            {
                #region Default Ayarlar                
                // A caller's CODE is kept only if it is neither null nor empty. For example, "ABC"
                // stays "ABC", while null or "" is replaced by KodOlustur(2).
                stokKarti.CODE = stokKarti.CODE != null && stokKarti.CODE != string.Empty ? stokKarti.CODE : new BLL_ORTAK().KodOlustur(2);
                stokKarti.CARDTYPE = 1;                
                stokKarti.PRODUCERCODE = "";
                stokKarti.CLASSTYPE = 0;
                stokKarti.PURCHBRWS = 1;
                stokKarti.SALESBRWS = 1; 	
                stokKarti.MTRLBRWS = 1;
                stokKarti.PAYMENTREF = 0;
                stokKarti.TRACKTYPE = 0;	
                stokKarti.LOCTRACKING = 0;
                stokKarti.TOOL = 0;
                stokKarti.AUTOINCSL = 1;
                stokKarti.DIVLOTSIZE = 1;
                stokKarti.SHELFLIFE = 0;
                stokKarti.SHELFDATE = 0;
                stokKarti.DOMINANTREFS1 = 0;
                stokKarti.DOMINANTREFS2 = 0;
                stokKarti.DOMINANTREFS3 = 0;
                stokKarti.DOMINANTREFS4 = 0;
                stokKarti.DOMINANTREFS5 = 0;
                stokKarti.DOMINANTREFS6 = 0;
                stokKarti.DOMINANTREFS7 = 0;
                stokKarti.DOMINANTREFS8 = 0;
                stokKarti.DOMINANTREFS9 = 0;
                stokKarti.DOMINANTREFS10 = 0;
                stokKarti.DOMINANTREFS11 = 0;
                stokKarti.DOMINANTREFS12 = 0;
                stokKarti.IMAGEINC = 0;
                stokKarti.TEXTINC = 0;	
                stokKarti.DEPRTYPE = 0;
                stokKarti.DEPRRATE = 0;
                stokKarti.DEPRDUR = 0;
                stokKarti.SALVAGEVAL = 0;
                stokKarti.REVALFLAG = 0;
                stokKarti.REVDEPRFLAG = 0;
                stokKarti.PARTDEP = 0;
                stokKarti.DEPRTYPE2 = 0;
                stokKarti.DEPRRATE2 = 0;
                stokKarti.DEPRDUR2 = 0;
                stokKarti.REVALFLAG2 = 0;
                stokKarti.REVDEPRFLAG2 = 0;
                stokKarti.PARTDEP2 = 0;
                stokKarti.APPROVED = 0;
                stokKarti.QCCSETREF = 0;
                stokKarti.DISTAMOUNT = 0;
                stokKarti.CAPIBLOCK_CREATEDBY = 1;
                // Only the date part is taken from the clock here; the hour, minute and second
                // columns below are set to zero, not to the current time.
                stokKarti.CAPIBLOCK_CREADEDDATE = DateTime.Now;
                stokKarti.CAPIBLOCK_CREATEDHOUR = 0;
                stokKarti.CAPIBLOCK_CREATEDMIN = 0;
                stokKarti.CAPIBLOCK_CREATEDSEC = 0;	
                stokKarti.CAPIBLOCK_MODIFIEDBY = 0;
                stokKarti.CAPIBLOCK_MODIFIEDHOUR = 0;
                stokKarti.CAPIBLOCK_MODIFIEDMIN = 0;
                stokKarti.CAPIBLOCK_MODIFIEDSEC = 0;
                stokKarti.SITEID = 0;
                stokKarti.RECSTATUS = 1;	
                stokKarti.ORGLOGICREF = 0;
                stokKarti.UNIVID = "";
                stokKarti.DISTLOTUNITS = 1;
                stokKarti.COMBLOTUNITS = 1;
                stokKarti.WFSTATUS = 0;
                stokKarti.DISTPOINT = 0;
                stokKarti.CAMPPOINT = 0;
                stokKarti.CANUSEINTRNS = 0;
                stokKarti.ISONR = "";
                stokKarti.GROUPNR = "";	
                stokKarti.PRODCOUNTRY = "";
                stokKarti.ADDTAXREF = 0;
                stokKarti.QPRODAMNT = 0;
                stokKarti.QPRODUOM = 0;	
                stokKarti.QPRODSRCINDEX = 0;
                stokKarti.EXTACCESSFLAGS = 7;
                stokKarti.PACKET = 0;
                stokKarti.SALVAGEVAL2 = 0;
                stokKarti.LOGOID = "";
                stokKarti.LIDCONFIRMED = 0;
                stokKarti.GTIPCODE = "";
                stokKarti.EXPCTGNO = "";
                stokKarti.B2CCODE = "";
                stokKarti.MARKREF = 0;
                stokKarti.IMAGE2INC = 0;
                stokKarti.AVRWHDURATION = 0;
                stokKarti.EXTCARDFLAGS = 0;
                stokKarti.MINORDAMOUNT = 0;
                stokKarti.FREIGHTPLACE = "";
                stokKarti.FREIGHTTYPCODE1 = "";
                stokKarti.FREIGHTTYPCODE2 = "";
                stokKarti.FREIGHTTYPCODE3 = "";
                stokKarti.FREIGHTTYPCODE4 = "";
                stokKarti.FREIGHTTYPCODE5 = "";
                stokKarti.FREIGHTTYPCODE6 = "";
                stokKarti.FREIGHTTYPCODE7 = "";
                stokKarti.FREIGHTTYPCODE8 = "";
                stokKarti.FREIGHTTYPCODE9 = "";
                stokKarti.FREIGHTTYPCODE10 = "";
                stokKarti.STATECODE = "";
                stokKarti.STATENAME = "";
                stokKarti.EXPCATEGORY = "";
                stokKarti.LOSTFACTOR = 0;
                stokKarti.TEXTINCENG = 0;
                stokKarti.EANBARCODE = "";
                stokKarti.DEPRCLASSTYPE = "";
                stokKarti.WFLOWCRDREF = 0;
                stokKarti.LOWLEVELCODES1 = 0;
                stokKarti.LOWLEVELCODES2 = 0;
                stokKarti.LOWLEVELCODES3 = 0;
                stokKarti.LOWLEVELCODES4 = 0;
                stokKarti.LOWLEVELCODES5 = 0;
                stokKarti.LOWLEVELCODES6 = 0;
                stokKarti.LOWLEVELCODES7 = 0;
                stokKarti.LOWLEVELCODES8 = 0;
                stokKarti.LOWLEVELCODES9 = 0;
                stokKarti.LOWLEVELCODES10 = 0;
                stokKarti.ORGLOGOID = "";
                stokKarti.QPRODDEPART = 0;
                stokKarti.CANCONFIGURE = 0;
                stokKarti.CHARSETREF = 0;
                stokKarti.CANDEDUCT = 0;
                stokKarti.CONSCODEREF = 0;
                stokKarti.EXPENSE = 0;
                stokKarti.ORIGIN = "";
                stokKarti.COMPKDVUSE = 0;
                stokKarti.USEDINPERIODS = 0;
                stokKarti.EXIMTAX1 = 0;
                stokKarti.EXIMTAX2 = 0;
                stokKarti.EXIMTAX3 = 0;
                stokKarti.EXIMTAX4 = 0;
                stokKarti.EXIMTAX5 = 0;
                stokKarti.PRODUCTLEVEL = 0;
                stokKarti.APPSPEVATMATRAH = 0;
                // NAME3 is the only text column on the card that keeps caller input, with null
                // turned into an empty string.
                stokKarti.NAME3 = stokKarti.NAME3 == null ? "" : stokKarti.NAME3;
                stokKarti.FACOSTKEYS = 0;
                stokKarti.KKLINESDISABLE = 0;
                stokKarti.APPROVE = 0;
                stokKarti.GLOBALID = "";
                stokKarti.SALEDEDUCTPART1 = 2;
                stokKarti.SALEDEDUCTPART2 = 3;
                stokKarti.PURCDEDUCTPART1 = 2;
                stokKarti.PURCDEDUCTPART2 = 3;
                stokKarti.CATEGORYID = "";
                stokKarti.CATEGORYNAME = "";
                stokKarti.KEYWORD1 = "";	
                stokKarti.KEYWORD2 = "";	
                stokKarti.KEYWORD3 = "";	
                stokKarti.KEYWORD4 = "";	
                stokKarti.KEYWORD5 = "";	
                // Each inserted card gets a freshly generated GUID string, so two inserts never
                // share one, even with identical data.
                stokKarti.GUID = System.Guid.NewGuid().ToString();
                stokKarti.DEMANDMEETSORTFLD1 = "";
                stokKarti.DEMANDMEETSORTFLD2 = "";
                stokKarti.DEMANDMEETSORTFLD3 = "";
                stokKarti.DEMANDMEETSORTFLD4 = "";
                stokKarti.DEMANDMEETSORTFLD5 = "";
                stokKarti.DEDUCTCODE = "";
                stokKarti.PROJECTREF = 0;
                #endregion
                // The insert runs through a new BLL_ITEMS instance, while the update branch calls
                // Update on the current instance.
                BLL_ITEMS bllKart = new BLL_ITEMS();
                bllKart.Add(stokKarti);
            }
            else
            {
                Update(stokKarti);
            }
            return stokKarti;
        }

        /// <summary>
        /// Same insert-or-update rule for an ITMUNITA row. On insert, all dimension, weight and
        /// barcode columns are reset to zero or empty, and LINENR is forced to 0. ITEMREF,
        /// UNITLINEREF and the conversion factors stay as the caller set them.
        /// </summary>
        public LG_001_ITMUNITA StokKartiBirimEkleGuncelle(LG_001_ITMUNITA stokKartiBirim){
            if (stokKartiBirim.LOGICALREF == -1)
            {
                stokKartiBirim.LINENR = 0;
                stokKartiBirim.MTRLCLAS = 1;
                stokKartiBirim.PURCHCLAS = 1;
                stokKartiBirim.SALESCLAS = 1;
                stokKartiBirim.MTRLPRIORITY = 0;
                stokKartiBirim.PURCHPRIORTY = 0;
                stokKartiBirim.SALESPRIORITY = 0;
                stokKartiBirim.WIDTH = 0;
                stokKartiBirim.LENGTH = 0;
                stokKartiBirim.HEIGHT = 0;
                stokKartiBirim.AREA = 0;
                stokKartiBirim.VOLUME_ = 0;
                stokKartiBirim.WEIGHT = 0;
                stokKartiBirim.WIDTHREF = 0;
                stokKartiBirim.LENGTHREF = 0;
                stokKartiBirim.HEIGHTREF = 0;
                stokKartiBirim.AREAREF = 0;
                stokKartiBirim.VOLUMEREF = 0;
                stokKartiBirim.WEIGHTREF = 0;
                stokKartiBirim.GROSSVOLUME = 0;
                stokKartiBirim.GROSSWEIGHT = 0;
                stokKartiBirim.GROSSVOLREF = 0;
                stokKartiBirim.GROSSWGHTREF = 0;
                stokKartiBirim.EXTACCESSFLAGS = 0;
                stokKartiBirim.SITEID = 0;
                stokKartiBirim.RECSTATUS = 1;
                stokKartiBirim.ORGLOGICREF = 0;
                stokKartiBirim.BARCODE = "";
                stokKartiBirim.BARCODE2 = "";
                stokKartiBirim.BARCODE3 = "";
                stokKartiBirim.WBARCODE = "";
                stokKartiBirim.WBARCODESHIFT = 0;
                stokKartiBirim.VARIANTREF = 0;
                stokKartiBirim.GLOBALID = "";
                BLL_ITMUNITA bllKart = new BLL_ITMUNITA();
                bllKart.Add(stokKartiBirim);

            }
            else
            {
                BLL_ITMUNITA bllKart = new BLL_ITMUNITA();
                bllKart.Update(stokKartiBirim);
            }
            return stokKartiBirim;
        }

        /// <summary>
        /// Insert-or-update for a PRCLIST row, returning the same object. On insert, CODE is always
        /// regenerated with KodOlustur(3), so any code the caller assigned is replaced.
        /// </summary>
        public LG_001_PRCLIST StokFiyatEkleGuncelle(LG_001_PRCLIST stokFiyat)
        {
            if (stokFiyat.LOGICALREF == -1)
            {
                stokFiyat.CODE = new BLL_ORTAK().KodOlustur(3);
                stokFiyat.CLSPECODE = "";
                stokFiyat.PAYPLANREF = 0;
                stokFiyat.MTRLTYPE = 0;
                stokFiyat.LEADTIME = 0;
                stokFiyat.CONDITION = "";
                stokFiyat.SHIPTYP = "";
                stokFiyat.SPECIALIZED = 0;	
                stokFiyat.CAPIBLOCK_CREATEDBY = 1;
                stokFiyat.CAPIBLOCK_CREADEDDATE = DateTime.Now;
                stokFiyat.CAPIBLOCK_CREATEDHOUR = 0;
                stokFiyat.CAPIBLOCK_CREATEDMIN = 0;
                stokFiyat.CAPIBLOCK_CREATEDSEC = 0;	
                stokFiyat.CAPIBLOCK_MODIFIEDBY = 0;
                stokFiyat.CAPIBLOCK_MODIFIEDHOUR = 0;
                stokFiyat.CAPIBLOCK_MODIFIEDMIN = 0;
                stokFiyat.CAPIBLOCK_MODIFIEDSEC = 0;
                stokFiyat.SITEID = 0;
                stokFiyat.RECSTATUS = 1;	
                stokFiyat.ORGLOGICREF = 0;
                stokFiyat.WFSTATUS = 0;
                stokFiyat.UNITCONVERT = 0;
                stokFiyat.EXTACCESSFLAGS = 0;
                // CYPHCODE keeps a non-null caller value, for example "1" from HizliUrunEkle. Only
                // null becomes an empty string.
                stokFiyat.CYPHCODE = stokFiyat.CYPHCODE != null ? stokFiyat.CYPHCODE : "";
                stokFiyat.ORGLOGOID = "";
                stokFiyat.TRADINGGRP = "";	
                stokFiyat.BEGTIME = 0;
                stokFiyat.ENDTIME = 0;
                stokFiyat.GRPCODE = "";
                stokFiyat.ORDERNR = 0;
                stokFiyat.GENIUSPAYTYPE = "";
                stokFiyat.GENIUSSHPNR = 0;
                stokFiyat.PRCALTERTYP1 = 0;
                stokFiyat.PRCALTERLMT1 = 0;
                stokFiyat.PRCALTERTYP2 = 0;
                stokFiyat.PRCALTERLMT2 = 0;
                stokFiyat.PRCALTERTYP3 = 0;
                stokFiyat.PRCALTERLMT3 = 0;
                // ACTIVE is reset to 0 on insert, whatever the caller set.
                stokFiyat.ACTIVE = 0;
                stokFiyat.PURCHCONTREF = 0;
                // BRANCH is the one insert default here set to -1 rather than 0.
                stokFiyat.BRANCH = -1;
                stokFiyat.COSTVAL = 0;
                stokFiyat.CLTRADINGGRP = "";
                stokFiyat.CLCYPHCODE = "";
                stokFiyat.CLSPECODE2 = "";
                stokFiyat.CLSPECODE3 = "";
                stokFiyat.CLSPECODE4 = "";
                stokFiyat.CLSPECODE5 = "";
                stokFiyat.GLOBALID = "";
                stokFiyat.VARIANTCODE = "";
                stokFiyat.WFLOWCRDREF = 0;
                BLL_PRCLIST bllKart = new BLL_PRCLIST();
                bllKart.Add(stokFiyat);
            }
            else
            {
                BLL_PRCLIST bllKart = new BLL_PRCLIST();
                bllKart.Update(stokFiyat);
            }
            return stokFiyat;
        }

        /// <summary>
        /// Insert-or-update for a unit barcode row. On insert, only VARIANTREF, WBARCODESHIFT and
        /// TYP are defaulted. BARCODE, ITEMREF, ITMUNITAREF and UNITLINEREF must already be filled
        /// by the caller. Exceptions from Add or Update reach the caller.
        /// </summary>
        public LG_001_UNITBARCODE StokBarkodEkleGuncelle(LG_001_UNITBARCODE stokBarkod)
        {
            try
            {
                if (stokBarkod.LOGICALREF == -1)
                {
                    stokBarkod.VARIANTREF = 0;
                    stokBarkod.WBARCODESHIFT = 0;
                    stokBarkod.TYP = 0;
                    BLL_UNITBARCODE bllBarkodKart = new BLL_UNITBARCODE();
                    bllBarkodKart.Add(stokBarkod);
                }
                else
                {
                    BLL_UNITBARCODE bllBarkodKart = new BLL_UNITBARCODE();
                    bllBarkodKart.Update(stokBarkod);
                }
            }
            catch (Exception)
            {  
                throw;
            }           
            return stokBarkod;
        }

        /// <summary>
        /// Creates a complete item from an EntHizliStok in four steps: the card, one or two PRCLIST
        /// rows, one ITMUNITA row and one UNITBARCODE row. Each later step reads LOGICALREF from an
        /// object saved in an earlier step, so the order of steps must stay as it is. There is no
        /// transaction around the steps, so a failure partway leaves the records already added in
        /// place.
        /// </summary>
        public void HizliUrunEkle(EntHizliStok hizliStok) {
            LG_001_ITEMS stokKarti = new LG_001_ITEMS();
            stokKarti.LOGICALREF = -1; //Tüm Default Alanlar Set edilir
            stokKarti.ACTIVE = 0;
            stokKarti.B2CCODE = "";
            // This code is non-empty, so StokKartiEkleGuncelle keeps it instead of generating a
            // second one.
            stokKarti.CODE = new BLL_ORTAK().KodOlustur(2);
            stokKarti.CYPHCODE = "";
            stokKarti.NAME = hizliStok.ADI;
            // The single KDV value from the input is copied into all five VAT columns of the card.
            stokKarti.VAT = hizliStok.KDV;
            stokKarti.SELLVAT = hizliStok.KDV;
            stokKarti.RETURNVAT = hizliStok.KDV;
            stokKarti.SELLPRVAT = hizliStok.KDV;
            stokKarti.RETURNPRVAT = hizliStok.KDV;
            stokKarti.NAME2 = "";
            stokKarti.NAME3 = "";            
            stokKarti.EXTACCESSFLAGS = 7;
            stokKarti.UNITSETREF = hizliStok.BIRIM_SET_ID;
            stokKarti.SPECODE4 = hizliStok.OZEL_KOD4 == null ? "" : hizliStok.OZEL_KOD4;
            // StokKartiEkleGuncelle returns the object it was given. After this call, its
            // LOGICALREF is the reference that the price, unit and barcode rows copy.
            stokKarti = StokKartiEkleGuncelle(stokKarti);

            LG_001_PRCLIST stokFiyats = new LG_001_PRCLIST();
            stokFiyats.LOGICALREF = -1;
            stokFiyats.ACTIVE = 0;
            // The validity window starts one day before now and ends one year after now, so the
            // price is already in effect when it is added.
            stokFiyats.BEGDATE = DateTime.Now.AddDays(-1);
            stokFiyats.BEGTIME = 0;
            stokFiyats.CARDREF = stokKarti.LOGICALREF;
            stokFiyats.CODE = new BLL_ORTAK().KodOlustur(3);
            stokFiyats.CURRENCY = 160;
            stokFiyats.CYPHCODE = "1";            
            stokFiyats.ENDDATE = DateTime.Now.AddYears(1);
            stokFiyats.ENDTIME = 0;
            stokFiyats.INCVAT = 1;
            // The SATIS_FIYATI row always gets PTYPE 2 and is always created. The price goes
            // through ToString and double.Parse, and both use the current culture.
            stokFiyats.PRICE =double.Parse(hizliStok.SATIS_FIYATI.ToString());
            stokFiyats.PRIORITY = 0;
            stokFiyats.PTYPE = 2;
            stokFiyats.UOMREF = hizliStok.BIRIM_ID;
            stokFiyats.CLIENTCODE = "";
            stokFiyats = StokFiyatEkleGuncelle(stokFiyats);

            // A second row with PTYPE 1 is added only when SATIN_ALMA_FIYATI is above zero. For
            // example, 0 or -5 skips it, and 12.5 creates it. The "A" prefix set on CODE below is
            // replaced, because StokFiyatEkleGuncelle regenerates CODE on insert.
            if (hizliStok.SATIN_ALMA_FIYATI > 0) {
                stokFiyats = new LG_001_PRCLIST();
                stokFiyats.LOGICALREF = -1;
                stokFiyats.ACTIVE = 0;
                stokFiyats.BEGDATE = DateTime.Now.AddDays(-1);
                stokFiyats.BEGTIME = 0;
                stokFiyats.CARDREF = stokKarti.LOGICALREF;
                stokFiyats.CODE = "A"+new BLL_ORTAK().KodOlustur(3);
                stokFiyats.CURRENCY = 160;
                stokFiyats.CYPHCODE = "1";
                stokFiyats.ENDDATE = DateTime.Now.AddYears(1);
                stokFiyats.ENDTIME = 0;
                stokFiyats.INCVAT = 1;
                stokFiyats.PRICE = double.Parse(hizliStok.SATIN_ALMA_FIYATI.ToString());
                stokFiyats.PRIORITY = 0;
                stokFiyats.PTYPE = 1;
                stokFiyats.UOMREF = hizliStok.BIRIM_ID;
                stokFiyats.CLIENTCODE = "";
                stokFiyats = StokFiyatEkleGuncelle(stokFiyats);
            }

            // The unit line joins the card (ITEMREF) to the unit BIRIM_ID (UNITLINEREF) with the
            // caller's conversion factors.
            LG_001_ITMUNITA stokKartiBirim = new LG_001_ITMUNITA();
            stokKartiBirim.LOGICALREF = -1;
            stokKartiBirim.CONVFACT1 = hizliStok.CONVFACT1;
            stokKartiBirim.CONVFACT2 = hizliStok.CONVFACT2;
            stokKartiBirim.EXTACCESSFLAGS = 7;
            stokKartiBirim.ITEMREF = stokKarti.LOGICALREF;
            stokKartiBirim.UNITLINEREF = hizliStok.BIRIM_ID;
            stokKartiBirim = StokKartiBirimEkleGuncelle(stokKartiBirim);

            // The barcode row points both to the card and to the unit line just saved, so it must
            // come after StokKartiBirimEkleGuncelle.
            LG_001_UNITBARCODE stokKartiBirimBarkod = new LG_001_UNITBARCODE();
            stokKartiBirimBarkod.LOGICALREF = -1;
            stokKartiBirimBarkod.BARCODE = hizliStok.BARKOD;
            stokKartiBirimBarkod.ITEMREF = stokKarti.LOGICALREF;
            stokKartiBirimBarkod.ITMUNITAREF = stokKartiBirim.LOGICALREF;
            stokKartiBirimBarkod.UNITLINEREF = hizliStok.BIRIM_ID;
            stokKartiBirimBarkod = StokBarkodEkleGuncelle(stokKartiBirimBarkod);
        }

        /// <summary>
        /// Builds an EntStokDetay for item urunID. It fills ITEM_INFO from M120StokAra, properties
        /// from the property view, alternatives from GetirUrunID, ITEM_DETAIL from the extra table,
        /// and images from the assets folder. Any exception along the way, including null results,
        /// returns a new empty EntStokDetay, so callers cannot tell a failure from an item with no
        /// data.
        /// </summary>
        public EntStokDetay UrunDetaylari(int urunID,string cariKod, string cariGrupKod,int cari_id)
        {
            try
            {
                EntStokDetay result = new EntStokDetay();
                List<M120StokView> iList = new BLL_VW_ITEMS().M120StokAra(" ", cariKod, cariGrupKod, "", "", 2, urunID, 0, 0,50, cari_id,"", "", "", 0);
                List<VW_001_URUN_OZELLIKLERI> itemPropList = new BLL_VW_URUN_OZELLIKLERI().GetAll(a=>a.ITEMREF==urunID).ToList();
                List<LG_001_ITEMSUBS> altList = new BLL_ITEM_SUBS().GetirUrunID(urunID);
                // When more than one extra row matches the item, LastOrDefault takes the last one
                // in the order GetAll returns them.
                MMX_ITEMS_EXTRA details = new BLL_MMX_ITEMS_EXTRA().GetAll(a => a.ITEMREF == urunID).LastOrDefault();
                // ITEM_DETAIL stays empty when no extra row exists or when its ITEMREF is null.
                string iDetail="";
                if (details != null)
                {
                    if (details.ITEMREF != null)
                    {
                        iDetail = details.ITEM_DESCR;
                    }
                }
                // If M120StokAra returns no rows, FirstOrDefault yields null, and reading
                // STOK_KARTI throws. The catch then returns an empty result. Card type 2
                // additionally loads the component rows whose MAINCREF is this item.
                if (iList.FirstOrDefault().STOK_KARTI.SK_CARDTYPE == 2)
                {
                    var stcomplnData = new BLL_STCOMPLN().GetAll(a => a.MAINCREF == urunID).ToList();
                    // The component ids are joined into one comma-wrapped string. For example,
                    // STCREF values 5 and 9 give ",5,9,", and a null STCREF becomes -1, giving
                    // entries like ",-1,". The id argument is -1 here, so the search works from
                    // this list rather than from a single item.
                    result.KARMA_KOLI_DETAYLAR = new BLL_VW_ITEMS().M120StokAra("", cariKod, cariGrupKod, "", "", 2, -1, 0, 0,50,cari_id,"", "", "," + string.Join(",", stcomplnData.Select(a => a.STCREF.GetValueOrDefault(-1)).ToList()) + ",", 1);
                    foreach (var stok in result.KARMA_KOLI_DETAYLAR)
                    {
                        // Each returned component gets its AMNT from the STCOMPLN row with the
                        // same STCREF; the first match wins when there are duplicates. A returned
                        // row with no matching STCREF makes FirstOrDefault return null, which
                        // throws, and the method falls back to an empty result.
                        stok.STOK_KARTI.HIZLI_MIKTAR = stcomplnData.FirstOrDefault(a => a.STCREF == stok.STOK_KARTI.LOGICALREF).AMNT;
                    }
                }
                // Resolves "/assets" through System.Web.HttpContext.Current. Without an active
                // HTTP request, Current is null, this line throws, and the method returns an empty
                // result.
                result.IMAGE_LIST = new BLL_MMX_IMAGE().UrunCariResimleriGetir(System.Web.HttpContext.Current.Server.MapPath("/assets"),1, urunID);                
                result.ITEM_DETAIL = iDetail;
                result.ITEM_INFO = iList;
                result.ITEM_PROPERTIES = itemPropList;
                result.ALTERNATIF_URUNLER = altList;
                return result;
            }
            catch (Exception)
            {
                return new EntStokDetay();
            }
        }


        /// <summary>
        /// GZip-compresses the whole array in memory. A null array throws on data.Length.
        /// </summary>
        public byte[] Compress(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (System.IO.Compression.GZipStream gzip = new System.IO.Compression.GZipStream(output, System.IO.Compression.CompressionMode.Compress))
                {
                    gzip.Write(data, 0, data.Length);
                    // Closing the GZipStream writes its final block and footer before ToArray
                    // reads the buffer. Without this, the returned bytes would be incomplete.
                    // MemoryStream.ToArray still works after the stream has been closed.
                    gzip.Close();
                    return output.ToArray();
                }
            }
        }


        // Or Decompress to a byte array.
        public byte[] Decompress(byte[] data)
        {
            // Expects input in gzip format; data that is not gzip makes CopyTo throw. The output
            // buffer grows to whatever size the decompressed data needs.
            using (MemoryStream input = new MemoryStream(data))
            {
                using (System.IO.Compression.GZipStream gzip = new System.IO.Compression.GZipStream(input, System.IO.Compression.CompressionMode.Decompress))
                {
                    using (MemoryStream output = new MemoryStream())
                    {
                        gzip.CopyTo(output);
                        return output.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Reads two hex digits per byte, then turns the bytes into text with Encoding.Default, the
        /// system's default code page. Unlike HexStringToBytes, there is no length check. With an
        /// odd length the last digit is ignored, so "41424" gives two bytes. A non-hex pair throws
        /// FormatException, and a null string throws on Length.
        /// </summary>
        public static string FromHexString(string hexString)
        {
            var bytes = new byte[hexString.Length / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }

            return System.Text.Encoding.Default.GetString(bytes); // returns: "Hello world" for "48656C6C6F20776F726C64"
        }

        /// <summary>
        /// Converts two hex digits per byte; for example, "0AFF" gives { 0x0A, 0xFF }. Null and odd
        /// lengths are rejected before any conversion. A non-hex pair such as "ZZ" makes
        /// Convert.ToByte throw FormatException. An empty string returns an empty array.
        /// </summary>
        public static byte[] HexStringToBytes(string hexString)
        {
            if (hexString == null)
                throw new ArgumentNullException("hexString");
            if (hexString.Length % 2 != 0)
                throw new ArgumentException("hexString must have an even length", "hexString");
            var bytes = new byte[hexString.Length / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                string currentHex = hexString.Substring(i * 2, 2);
                bytes[i] = Convert.ToByte(currentHex, 16);
            }
            return bytes;
        }
    }

    /// <summary>
    /// Empty subclass that gives LG_001_ITMUNITA its own BLL type, with Add and Update inherited
    /// from BllBaseAbstract. StokKartiBirimEkleGuncelle saves unit lines through this class.
    /// </summary>
    public class BLL_ITMUNITA: BllBaseAbstract<LG_001_ITMUNITA>
    {
    }

    
}
