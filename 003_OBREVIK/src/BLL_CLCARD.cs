/*
 * Manages LG_001_CLCARD records through the inherited GetAll, Add and Update. It finds the latest
 * code for a prefix, generates the next sequential B2B code, and inserts a new record with every
 * other column defaulted. It also lists records by search text and SPECODE2 assignment, assigns or
 * clears that assignment, and lists CARDTYPE 4 records. Several methods work through a fresh
 * BLL_CLCARD instance rather than the current one. Name searches lower-case both sides of
 * DEFINITION_, and the two assignment lists stop at 100 rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_CLCARD : BllBaseAbstract<LG_001_CLCARD>
    {
        /// <summary>
        /// Returns the CODE of the matching record with the highest LOGICALREF, or an empty string
        /// when nothing matches; of cariKart only CODE, CARDTYPE, CYPHCODE and SPECODE are read.
        /// </summary>
        public string CariSonEklenenKodGetir(LG_001_CLCARD cariKart)
        {
            var returnValue = "";
            // An empty CODE drops the prefix test, and so does a CARDTYPE of -1 or less or a null
            // one, since the lifted comparison is then false. When
            // CARI_KOD_GETIRIRKEN_YETKI_KODU_FILTRESI is 1, && binds tighter than ||, so a row
            // must share a non-empty CYPHCODE or a non-empty SPECODE; with both empty on cariKart
            // nothing matches.
            var ct = GetAll(a => (!string.IsNullOrEmpty(cariKart.CODE) ? a.CODE.StartsWith(cariKart.CODE) : true)
            && (cariKart.CARDTYPE > -1 ? a.CARDTYPE == cariKart.CARDTYPE : true) 
            && (BaseRepository.sistemAyarlari.CARI_KOD_GETIRIRKEN_YETKI_KODU_FILTRESI==1 ? a.CYPHCODE == cariKart.CYPHCODE && !string.IsNullOrEmpty(cariKart.CYPHCODE) || a.SPECODE == cariKart.SPECODE && !string.IsNullOrEmpty(cariKart.SPECODE) : true)
            ).OrderByDescending(a => a.LOGICALREF).FirstOrDefault();

            if (ct != null)
            {
                returnValue = ct.CODE;
            }

            return returnValue;
        }

        /// <summary>
        /// Builds the next code of the form B2B plus a zero-padded number, looking only at codes
        /// starting with B2B, with code as a further prefix when given and cardType when above -1.
        /// </summary>
        public string CariSonEklenenKodGetirB2B(string code, short cardType)
        {
            var cariler1 = GetAll(a => (!string.IsNullOrEmpty(code) ? a.CODE.StartsWith(code) : true) &&
                                       (cardType > -1 ? a.CARDTYPE == cardType : true) &&
                                       (a.CODE != null && a.CODE.StartsWith("B2B"))).ToList();

            // Parsing runs in memory after ToList: the text after the first three characters
            // becomes the number, and a suffix that is not an integer counts as -1. Example:
            // B2B00007, B2B00012 and B2BX give 7, 12 and -1.
            var numeric = cariler1.Select(cari =>
            {
                int num;
                return int.TryParse(cari.CODE.Substring(3), out num) ? num : -1; 
            }).ToList();

            // With no matching record max stays 0 and the result is B2B00001; in the example max
            // is 12, giving B2B00013. If no suffix parses, max is -1 and the result is B2B00000.
            int max = 0;
            if (numeric.Count > 0)
            {
                max = numeric.Max();
            }

            // D5 pads to at least five digits but never truncates, so 123456 yields B2B123456.
            return $"B2B{(max + 1):D5}";
        }

        /// <summary>
        /// Defaults every column the caller does not control, inserts through a new BLL_CLCARD and
        /// returns the same object. Columns not assigned here, such as CODE, DEFINITION_ and
        /// SPECODE, pass through as given. CYPHCODE, CARDTYPE, TRADINGGRP, TOWN, COUNTRYCODE,
        /// PARENTCLREF, SPECODE2, TAXNR, TAXOFFICE, TCKNO, ISPERSCOMP and ACCEPTEINV keep a caller
        /// value; all but TRADINGGRP fall back to an empty string or a number when null.
        /// </summary>
        public LG_001_CLCARD CariEkle(LG_001_CLCARD cari)
        {
            cari.CYPHCODE = cari.CYPHCODE == null ? "" : cari.CYPHCODE;
            // An unset CARDTYPE becomes 3.
            cari.CARDTYPE = !cari.CARDTYPE.HasValue ? (short)3 : cari.CARDTYPE;
            cari.EXTENREF = 0;
            cari.WEBADDR = "";
            cari.WARNMETHOD = 0;
            cari.WARNEMAILADDR = "";
            cari.WARNFAXNR = "";
            cari.CLANGUAGE = 1;
            cari.VATNR = "";
            cari.BLOCKED = 0;
            cari.BANKBRANCHS1 = "";
            cari.BANKBRANCHS2 = "";
            cari.BANKBRANCHS3 = "";
            cari.BANKBRANCHS4 = "";
            cari.BANKBRANCHS5 = "";
            cari.BANKBRANCHS6 = "";
            cari.BANKBRANCHS7 = "";
            cari.BANKACCOUNTS1 = "";
            cari.BANKACCOUNTS2 = "";
            cari.BANKACCOUNTS3 = "";
            cari.BANKACCOUNTS4 = "";
            cari.BANKACCOUNTS5 = "";
            cari.BANKACCOUNTS6 = "";
            cari.BANKACCOUNTS7 = "";
            cari.DELIVERYMETHOD = "";
            cari.DELIVERYFIRM = "";
            cari.CCURRENCY = 0;
            cari.TEXTINC = 0;
            cari.SITEID = 0;
            cari.RECSTATUS = (short)1;
            cari.ORGLOGICREF = 0;
            cari.EDINO = "";
            cari.TRADINGGRP = cari.TRADINGGRP;
            // CREATEDBY is fixed at 1 and the creation date is the local time of this call.
            cari.CAPIBLOCK_CREATEDBY = 1;
            cari.CAPIBLOCK_CREADEDDATE = DateTime.Now;
            cari.PAYMENTPROC = 0;
            cari.CRATEDIFFPROC = 0;
            cari.WFSTATUS = 0;
            cari.PPGROUPCODE = "";
            cari.PPGROUPREF = 0;
            cari.TAXOFFCODE = "";
            cari.TOWNCODE = "";
            cari.TOWN = cari.TOWN == null ? "" : cari.TOWN;
            cari.DISTRICTCODE = "";
            cari.CITYCODE = "";
            cari.COUNTRYCODE = cari.COUNTRYCODE ?? "";
            cari.ORDSENDMETHOD = 0;
            cari.ORDSENDFAXNR = "";
            cari.DSPSENDMETHOD = 0;
            cari.DSPSENDEMAILADDR = "";
            cari.DSPSENDFAXNR = "";
            cari.INVSENDMETHOD = 0;
            cari.INVSENDEMAILADDR = "";
            cari.INVSENDFAXNR = "";
            cari.SUBSCRIBERSTAT = 0;
            cari.SUBSCRIBEREXT = "";
            cari.AUTOPAIDBANK = "";
            cari.PAYMENTTYPE = 0;
            cari.LASTSENDREMLEV = 0;
            cari.EXTACCESSFLAGS = 0;
            cari.ORDSENDFORMAT = 0;
            cari.DSPSENDFORMAT = 0;
            cari.INVSENDFORMAT = 0;
            cari.REMSENDFORMAT = 0;
            cari.STORECREDITCARDNO = "";
            cari.CLORDFREQ = 1;
            cari.ORDDAY = 0;
            cari.LOGOID = "";
            cari.LIDCONFIRMED = 0;
            cari.EXPREGNO = "";
            cari.EXPDOCNO = "";
            cari.EXPBUSTYPREF = 0;
            cari.INVPRINTCNT = 1;
            cari.PIECEORDINFLICT = 0;
            cari.COLLECTINVOICING = 0;
            cari.EBUSDATASENDTYPE = 0;
            cari.INISTATUSFLAGS = 0;
            cari.SLSORDERSTATUS = 0;
            cari.SLSORDERPRICE = 0;
            cari.LTRSENDMETHOD = 0;
            cari.LTRSENDEMAILADDR = "";
            cari.LTRSENDFAXNR = "";
            cari.LTRSENDFORMAT = 0;
            cari.IMAGEINC = 0;
            cari.CELLPHONE = "";
            cari.SAMEITEMCODEUSE = 0;
            cari.STATECODE = "";
            cari.STATENAME = "";
            cari.WFLOWCRDREF = 0;
            // A caller-set parent reference is kept; a null one becomes 0.
            cari.PARENTCLREF = cari.PARENTCLREF ?? 0;
            cari.LOWLEVELCODES2 = 0;
            cari.LOWLEVELCODES3 = 0;
            cari.LOWLEVELCODES4 = 0;
            cari.LOWLEVELCODES5 = 0;
            cari.LOWLEVELCODES6 = 0;
            cari.LOWLEVELCODES7 = 0;
            cari.LOWLEVELCODES8 = 0;
            cari.LOWLEVELCODES9 = 0;
            cari.LOWLEVELCODES10 = 0;
            cari.TELCODES1 = "";
            cari.TELCODES2 = "";
            cari.FAXCODE = "";
            cari.PURCHBRWS = 1;
            cari.SALESBRWS = 1;
            cari.IMPBRWS = 1;
            cari.EXPBRWS = 1;
            cari.FINBRWS = 1;
            cari.ORGLOGOID = "";
            cari.ADDTOREFLIST = 0;
            cari.TEXTREFTR = 0;
            cari.TEXTREFEN = 0;
            cari.ARPQUOTEINC = 0;
            cari.CLCRM = 0;
            cari.GRPFIRMNR = 0;
            cari.CONSCODEREF = 0;
            cari.SPECODE2 = cari.SPECODE2 == null ? "" : cari.SPECODE2;
            cari.SPECODE3 = "";
            cari.SPECODE4 = "";
            cari.SPECODE5 = "";
            cari.OFFSENDMETHOD = 0;
            cari.OFFSENDEMAILADDR = "";
            cari.OFFSENDFAXNR = "";
            cari.OFFSENDFORMAT = 0;
            cari.EBANKNO = 0;
            cari.LOANGRPCTRL = 0;
            cari.BANKNAMES1 = "";
            cari.BANKNAMES2 = "";
            cari.BANKNAMES3 = "";
            cari.BANKNAMES4 = "";
            cari.BANKNAMES5 = "";
            cari.BANKNAMES6 = "";
            cari.BANKNAMES7 = "";
            cari.LDXFIRMNR = 0;
            cari.MAPID = "";
            cari.LONGITUDE = "";
            cari.LATITUTE = "";
            cari.CITYID = "";
            cari.TOWNID = "";
            cari.BANKIBANS1 = "";
            cari.BANKIBANS2 = "";
            cari.BANKIBANS3 = "";
            cari.BANKIBANS4 = "";
            cari.BANKIBANS5 = "";
            cari.BANKIBANS6 = "";
            cari.BANKIBANS7 = "";
            // Null tax and identity text becomes empty, and an unset ISPERSCOMP becomes 0.
            cari.TAXNR = cari.TAXNR ?? "";
            cari.TAXOFFICE = cari.TAXOFFICE ?? "";
            cari.TCKNO = cari.TCKNO == null ? "" : cari.TCKNO;
            cari.ISPERSCOMP = !cari.ISPERSCOMP.HasValue ? (short)0 : cari.ISPERSCOMP;
            cari.EXTSENDMETHOD = 0;
            cari.EXTSENDEMAILADDR = "";
            cari.EXTSENDFAXNR = "";
            cari.EXTSENDFORMAT = 0;
            cari.BANKBICS1 = "";
            cari.BANKBICS2 = "";
            cari.BANKBICS3 = "";
            cari.BANKBICS4 = "";
            cari.BANKBICS5 = "";
            cari.BANKBICS6 = "";
            cari.BANKBICS7 = "";
            cari.CASHREF = 0;
            cari.USEDINPERIODS = 0;
            cari.INCHARGE2 = "";
            cari.EMAILADDR2 = "";
            cari.EMAILADDR3 = "";
            cari.RSKLIMCR = 0;
            cari.RSKDUEDATECR = 0;
            cari.RSKAGINGCR = 0;
            cari.RSKAGINGDAY = 0;
            cari.ACCEPTEINV = cari.ACCEPTEINV ?? 0;
            cari.EINVOICEID = "";
            cari.PROFILEID = 0;
            cari.BANKBCURRENCY1 = "";
            cari.BANKBCURRENCY2 = "";
            cari.BANKBCURRENCY3 = "";
            cari.BANKBCURRENCY4 = "";
            cari.BANKBCURRENCY5 = "";
            cari.BANKBCURRENCY6 = "";
            cari.BANKBCURRENCY7 = "";
            cari.PURCORDERSTATUS = 0;
            cari.PURCORDERPRICE = 0;
            cari.ISFOREIGN = 0;
            cari.SHIPBEGTIME2 = 0;
            cari.SHIPBEGTIME3 = 0;
            cari.SHIPENDTIME2 = 0;
            cari.SHIPENDTIME3 = 0;
            cari.DBSLIMIT1 = 0.0;
            cari.DBSLIMIT2 = 0.0;
            cari.DBSLIMIT3 = 0.0;
            cari.DBSLIMIT4 = 0.0;
            cari.DBSLIMIT5 = 0.0;
            cari.DBSLIMIT6 = 0.0;
            cari.DBSLIMIT7 = 0.0;
            cari.DBSTOTAL1 = 0.0;
            cari.DBSTOTAL2 = 0.0;
            cari.DBSTOTAL3 = 0.0;
            cari.DBSTOTAL4 = 0.0;
            cari.DBSTOTAL5 = 0.0;
            cari.DBSTOTAL6 = 0.0;
            cari.DBSTOTAL7 = 0.0;
            cari.DBSBANKNO1 = Convert.ToInt16(0);
            cari.DBSBANKNO2 = Convert.ToInt16(0);
            cari.DBSBANKNO3 = Convert.ToInt16(0);
            cari.DBSBANKNO4 = Convert.ToInt16(0);
            cari.DBSBANKNO5 = Convert.ToInt16(0);
            cari.DBSBANKNO6 = Convert.ToInt16(0);
            cari.DBSBANKNO7 = Convert.ToInt16(0);
            cari.DBSRISKCNTRL1 = Convert.ToInt16(0);
            cari.DBSRISKCNTRL2 = Convert.ToInt16(0);
            cari.DBSRISKCNTRL3 = Convert.ToInt16(0);
            cari.DBSRISKCNTRL4 = Convert.ToInt16(0);
            cari.DBSRISKCNTRL5 = Convert.ToInt16(0);
            cari.DBSRISKCNTRL6 = Convert.ToInt16(0);
            cari.DBSRISKCNTRL7 = Convert.ToInt16(0);
            cari.DBSBANKCURRENCY1 = Convert.ToInt16(0);
            cari.DBSBANKCURRENCY2 = Convert.ToInt16(0);
            cari.DBSBANKCURRENCY3 = Convert.ToInt16(0);
            cari.DBSBANKCURRENCY4 = Convert.ToInt16(0);
            cari.DBSBANKCURRENCY5 = Convert.ToInt16(0);
            cari.DBSBANKCURRENCY6 = Convert.ToInt16(0);
            cari.DBSBANKCURRENCY7 = Convert.ToInt16(0);
            cari.BANKCORRPACC1 = "";
            cari.BANKCORRPACC2 = "";
            cari.BANKCORRPACC3 = "";
            cari.BANKCORRPACC4 = "";
            cari.BANKCORRPACC5 = "";
            cari.BANKCORRPACC6 = "";
            cari.BANKCORRPACC7 = "";
            cari.BANKVOEN1 = "";
            cari.BANKVOEN2 = "";
            cari.BANKVOEN3 = "";
            cari.BANKVOEN4 = "";
            cari.BANKVOEN5 = "";
            cari.BANKVOEN6 = "";
            cari.BANKVOEN7 = "";
            cari.EINVOICETYPE = 0;
            cari.TELEXTNUMS1 = "";
            cari.TELEXTNUMS2 = "";
            cari.FAXEXTNUM = "";
            cari.FACEBOOKURL = "";
            cari.TWITTERURL = "";
            cari.APPLEID = "";
            cari.SKYPEID = "";
            cari.GLOBALID = "";
            // A new GUID string is generated on every call, so each inserted record gets its own
            // value.
            cari.GUID = Guid.NewGuid().ToString();
            cari.DUEDATECOUNT = 0;
            cari.DUEDATELIMIT = 0.0;
            cari.DUEDATETRACK = 0;
            cari.DUEDATECONTROL1 = 0;
            cari.DUEDATECONTROL2 = 0;
            cari.DUEDATECONTROL3 = 0;
            cari.DUEDATECONTROL4 = 0;
            cari.DUEDATECONTROL5 = 0;
            cari.DUEDATECONTROL6 = 0;
            cari.DUEDATECONTROL7 = 0;
            cari.DUEDATECONTROL8 = 0;
            cari.DUEDATECONTROL9 = 0;
            cari.DUEDATECONTROL10 = 0;
            cari.DUEDATECONTROL11 = 0;
            cari.DUEDATECONTROL12 = 0;
            cari.DUEDATECONTROL13 = 0;
            cari.DUEDATECONTROL14 = 0;
            cari.DUEDATECONTROL15 = 0;
            cari.ADRESSNO = "";
            cari.POSTLABELCODE = "";
            cari.SENDERLABELCODE = "";
            cari.CLOSEDATECOUNT = 0;
            cari.CLOSEDATETRACK = 0;
            cari.DEGACTIVE = 0;
            cari.DEGCURR = 0;
            cari.LABELINFO = 0;
            cari.DEFBNACCREF = 0;
            cari.PROJECTREF = 0;
            cari.DISCTYPE = 0;
            cari.SENDMOD = 0;
            cari.ISPERCURR = 0;
            cari.CURRATETYPE = 0;

            new BLL_CLCARD().Add(cari);
            return cari;
        }

        /// <summary>
        /// Returns up to 100 records with ACTIVE 0 and CARDTYPE other than 22 whose SPECODE2
        /// differs from personelSpecode. Records with an empty SPECODE2 qualify too unless
        /// personelSpecode is itself empty.
        /// </summary>
        public List<LG_001_CLCARD> AtanmayanCariler(string aranan, string personelSpecode)
        {
            // An empty search text swaps the Contains test for a comparison of DEFINITION_ with
            // itself. Take(100) follows no ordering, so which rows return is left to the data
            // source.
            return new BLL_CLCARD().GetAll(a => (aranan == string.Empty ? a.DEFINITION_ == a.DEFINITION_ : a.DEFINITION_.ToLower().Contains(aranan.ToLower()))
            && a.SPECODE2 != personelSpecode && a.ACTIVE == (short)0 && a.CARDTYPE != 22).Take(100).ToList();
        }

        /// <summary>
        /// Returns up to 100 records with ACTIVE 0 and CARDTYPE other than 22 whose SPECODE2 is
        /// personelSpecode or empty, so records held by this code and unassigned ones appear
        /// together.
        /// </summary>
        public List<LG_001_CLCARD> KullaniciCarileri(string aranan, string personelSpecode)
        {
            return new BLL_CLCARD().GetAll(a => (aranan == string.Empty ? a.DEFINITION_ == a.DEFINITION_ : a.DEFINITION_.ToLower().Contains(aranan.ToLower()))
            && (a.SPECODE2 == personelSpecode || a.SPECODE2 == "") && a.ACTIVE == (short)0 && a.CARDTYPE != 22).Take(100).ToList();
        }

        /// <summary>
        /// Writes personelSpecode into SPECODE2 of the record with LOGICALREF cariID. Returns 1
        /// when written and 3 when no record has that ID. Returns 2 when SPECODE2 is anything but
        /// an empty string and guncelle is 0 or less; a positive guncelle overwrites an existing
        /// assignment.
        /// </summary>
        public int KullaniciCariAta(int cariID, string personelSpecode, int guncelle)
        {
            int sonuc = 1;
            var cari = new BLL_CLCARD().GetAll(a => a.LOGICALREF == cariID).FirstOrDefault();

            if (cari == null)
            {
                sonuc = 3;
            }
            else if (cari.SPECODE2 == "" || guncelle > 0)
            {
                cari.SPECODE2 = personelSpecode;
                new BLL_CLCARD().Update(cari);
            }
            else
            {
                sonuc = 2;
            }
            return sonuc;
        }

        /// <summary>
        /// Clears SPECODE2 to an empty string, so KullaniciCariAta can assign the record again
        /// without guncelle; returns 1 when it completes.
        /// </summary>
        public int CariatamaSil(int cariID)
        {
            int sonuc = 1;
            var cari = new BLL_CLCARD().GetAll(a => a.LOGICALREF == cariID).FirstOrDefault();
            cari.SPECODE2 = "";
            new BLL_CLCARD().Update(cari);
            return sonuc;
        }

        /// <summary>
        /// Lists CARDTYPE 4 records. The conditional binds looser than ||, so a non-empty text
        /// matches DEFINITION_ lower-cased or CODE without lower-casing.
        /// </summary>
        public List<LG_001_CLCARD> GrupSirketleri(string aranan)
        {
            return GetAll(a => a.CARDTYPE == 4 && (aranan == string.Empty ? true : a.DEFINITION_.ToLower().Contains(aranan.ToLower()) || a.CODE.Contains(aranan))).ToList();
        }
    }
}
