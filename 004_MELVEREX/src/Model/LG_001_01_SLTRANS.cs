/*
 * Maps a line row with a database-generated key and a long list of flat integer, short, double,
 * string and nullable fields, with no methods or navigation properties. References to other rows
 * are plain integers, some nullable (ITEMREF, STTRANSREF) and most not, so a missing reference
 * shows up either as null or as zero depending on the field. A new instance saves zero for each
 * unset non-nullable numeric field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_SLTRANS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int ADJPRCOSTCURRUFRS { get; set; }
        public int ADJPRCOSTUFRS { get; set; }
        /// <summary>
        /// AMOUNT is a non-nullable double, while MAINAMOUNT below is nullable, so only MAINAMOUNT
        /// can tell an empty column apart from zero.
        /// </summary>
        public double AMOUNT { get; set; }
        public double ATAXPRCOST { get; set; }
        public int ATAXPRCOSTCURR { get; set; }
        public int CANCELLED { get; set; }
        /// <summary>
        /// DATE_ and EXPDATE are the only date fields, and both are nullable.
        /// </summary>
        public DateTime? DATE_ { get; set; }
        public double DIFFPRCOST { get; set; }
        public int DIFFPRCOSTCURR { get; set; }
        public int DIFFPRCOSTCURRUFRS { get; set; }
        public int DIFFPRCOSTUFRS { get; set; }
        public int DISTORDLNREF { get; set; }
        public int DISTORDREF { get; set; }
        public int EXIMFCTYPE { get; set; }
        public int EXIMFILEREF { get; set; }
        public int EXIMPROCNR { get; set; }
        public DateTime? EXPDATE { get; set; }
        /// <summary>
        /// FICHETYPE, INVENNO and SLTYPE are nullable shorts, and IOCODE and LINENR are
        /// non-nullable shorts, so all of these are limited to -32768 to 32767.
        /// </summary>
        public short? FICHETYPE { get; set; }
        public double GROSSUINFO1 { get; set; }
        public double GROSSUINFO2 { get; set; }
        public string GRPBEGCODE { get; set; }
        public string GRPENDCODE { get; set; }
        public string GUID { get; set; }
        public int INDORDSLTRNREF { get; set; }
        public int INFIDX { get; set; }
        public int INFIDXUFRS { get; set; }
        public int INPLNSLTRANSREF { get; set; }
        public double INSLAMOUNT { get; set; }
        public int INSLTRANSREF { get; set; }
        public int INTRANSREF { get; set; }
        public short? INVENNO { get; set; }
        public short IOCODE { get; set; }
        /// <summary>
        /// ITEMREF and STTRANSREF are nullable, unlike the other REF fields, so they read as null
        /// rather than zero when the column is empty.
        /// </summary>
        public int? ITEMREF { get; set; }
        public string LINEEXP { get; set; }
        public short LINENR { get; set; }
        public int LOCREF { get; set; }
        public int LPRODSTAT { get; set; }
        public int MADEOFSHRED { get; set; }
        public double? MAINAMOUNT { get; set; }
        public int MAINSLLNREF { get; set; }
        public int NOTSHIPPED { get; set; }
        public int ORGLOGICREF { get; set; }
        public string ORGLOGOID { get; set; }
        public double OUTCOST { get; set; }
        public int OUTCOSTCURR { get; set; }
        public int OUTCOSTCURRUFRS { get; set; }
        public int OUTCOSTUFRS { get; set; }
        public int PRDORDREF { get; set; }
        public int PRDORDSLPLNRESERVE { get; set; }
        public double QCTRANSFERAMNT { get; set; }
        public int QCTRANSFERREF { get; set; }
        public int RATESCORE { get; set; }
        public int RECSTATUS { get; set; }
        public double REMAMOUNT { get; set; }
        public double REMLNUNITAMNT { get; set; }
        public int SERIQCOK { get; set; }
        public int SITEID { get; set; }
        public int SLREF { get; set; }
        public short? SLTYPE { get; set; }
        public int SOURCETYPE { get; set; }
        public int SOURCEWSREF { get; set; }
        public int STATUS { get; set; }
        public int STFICHEREF { get; set; }
        public int? STTRANSREF { get; set; }
        /// <summary>
        /// UINFO1 to UINFO8 are nullable doubles, while GROSSUINFO1 and GROSSUINFO2 above are
        /// non-nullable and read as zero when unset.
        /// </summary>
        public double? UINFO1 { get; set; }
        public double? UINFO2 { get; set; }
        public double? UINFO3 { get; set; }
        public double? UINFO4 { get; set; }
        public double? UINFO5 { get; set; }
        public double? UINFO6 { get; set; }
        public double? UINFO7 { get; set; }
        public double? UINFO8 { get; set; }
        public int UOMREF { get; set; }
        public int VARIANTREF { get; set; }
        public int WFSTATUS { get; set; }
    }
}
