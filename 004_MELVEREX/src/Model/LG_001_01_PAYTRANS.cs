/*
 * Maps one table row as a flat set of integer, short, double, string and nullable date properties,
 * keyed by an integer that the database generates on insert. The class has no methods and no
 * navigation properties, so every field ending in REF is a plain integer, and loading a row brings
 * no related objects with it. When a new instance is saved, any value-type field left unset is
 * written as zero, while any unset string stays null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_PAYTRANS
    {
        /// <summary>
        /// Key with Identity means the database fills LOGICALREF on insert, so leave it at its
        /// default of zero on new instances.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public string APPROVENUM { get; set; }
        public int BANKACCREF { get; set; }
        public string BATCHNUM { get; set; }
        public int BNFCHREF { get; set; }
        public int BNFLNREF { get; set; }
        public int BNTRCREATED { get; set; }
        public int CALCTYPE { get; set; }
        public int CANCELLED { get; set; }
        public int CARDREF { get; set; }
        public int CASHACCREF { get; set; }
        public string CLBNACCOUNTNO { get; set; }
        public int CLDIFFINV { get; set; }
        public double CLOSINGRATE { get; set; }
        public string CREDITCARDNUM { get; set; }
        public int CROSSCURR { get; set; }
        public int CROSSREF { get; set; }
        public double CROSSTOTAL { get; set; }
        /// <summary>
        /// DATE_, DISCDUEDATE, MATCHDATE and PROCDATE are the only nullable date fields, so an
        /// empty column reads back as null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DATE_ { get; set; }
        public double DELAYTOTAL { get; set; }
        public int DEVIR { get; set; }
        public int DEVIRBRANCH { get; set; }
        public int DEVIRCARDREF { get; set; }
        public int DEVIRDEPARTMENT { get; set; }
        public DateTime? DISCDUEDATE { get; set; }
        public int DISCFLAG { get; set; }
        public string DOCODE { get; set; }
        public int DUEDIFFCOMSN { get; set; }
        public double EARLYINTRATE { get; set; }
        public int FICHELINEREF { get; set; }
        public int FICHEREF { get; set; }
        public string GLOBALCODE { get; set; }
        public int INFIDX { get; set; }
        public int INSTALREF { get; set; }
        public int INSTALTYPE { get; set; }
        public int LASTSENDREMLEV { get; set; }
        public double LATELYINTRATE { get; set; }
        public string LINEEXP { get; set; }
        public int MAININSTALREF { get; set; }
        public DateTime? MATCHDATE { get; set; }
        public int MODIFIED { get; set; }
        /// <summary>
        /// MODULENR, PAYMENTTYPE, PAYNO, SIGN and TRCODE are short rather than int, so their values
        /// must fit in -32768 to 32767.
        /// </summary>
        public short MODULENR { get; set; }
        public double NETTOTAL { get; set; }
        public int OPSTAT { get; set; }
        public int ORGLOGICREF { get; set; }
        public string ORGLOGOID { get; set; }
        public int PAID { get; set; }
        public int PAIDINCASH { get; set; }
        public short PAYMENTTYPE { get; set; }
        public short PAYNO { get; set; }
        public int PAYTRCURR { get; set; }
        public double PAYTRNET { get; set; }
        public double PAYTRRATE { get; set; }
        public int POINTCOMSN { get; set; }
        public int POINTTRANS { get; set; }
        public int POSCOMSN { get; set; }
        public string POSTERMINALNUM { get; set; }
        public DateTime? PROCDATE { get; set; }
        public int RECSTATUS { get; set; }
        public int REMINDLEV { get; set; }
        public int REMINDSENT { get; set; }
        public int REPAYPLANREF { get; set; }
        public double REPORTRATE { get; set; }
        public int REPYPLNAPPLIED { get; set; }
        public string RETREFNO { get; set; }
        public short SIGN { get; set; }
        public int SITEID { get; set; }
        public string SPECODE { get; set; }
        public int STLINEREF { get; set; }
        public double TOTAL { get; set; }
        public short TRCODE { get; set; }
        /// <summary>
        /// TRCURR is the only nullable numeric field in this class, so check HasValue before using
        /// it; PAYTRCURR, by contrast, is a plain int and reads as zero when unset.
        /// </summary>
        public short? TRCURR { get; set; }
        public double TRNET { get; set; }
        public double TRRATE { get; set; }
        public int WFSTATUS { get; set; }
    }
}
