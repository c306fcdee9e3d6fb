/*
 * Maps one row read through Entity Framework to a flat class whose properties carry the row's
 * columns, plus two extra values that exist only in memory. Each value-type column is nullable
 * except the three key columns, so a null in any other column loads as null rather than failing.
 * String lengths are declared for validation and schema only. Entity identity comes from three
 * columns together, so code that attaches, finds or compares these objects must supply all three.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    /// <summary>
    /// Every mapped column shares the property's name, because no Column name overrides are given;
    /// renaming a property changes the column Entity Framework looks for.
    /// </summary>
    public class VW_001_BOM_LINE
    {
        /// <summary>
        /// NotMapped keeps this and the next property out of queries and inserts, so they start as
        /// null on every loaded row and are only set by calling code.
        /// </summary>
        [NotMapped]
        public Nullable<short> KaynakDepoNr { get; set; }
        [NotMapped]
        public Nullable<short> HedefDepoNr { get; set; }
        /// <summary>
        /// With option None, Entity Framework sends this value itself on insert instead of
        /// expecting the database to generate it. Order 0 makes it the first part of the composite
        /// key, and Entity Framework 6 needs these orders whenever several Key attributes are
        /// present.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key, Column(Order = 0)]
        public int LOGICALREF { get; set; }
        public Nullable<int> BOMREVREF { get; set; }
        public Nullable<short> LINETYPE { get; set; }
        public Nullable<short> LINENO_ { get; set; }
        public Nullable<int> OUTITEMREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> UOMREF { get; set; }
        public Nullable<int> USREF { get; set; }
        public Nullable<double> UINFO1 { get; set; }
        public Nullable<double> UINFO2 { get; set; }
        public Nullable<double> UINFO3 { get; set; }
        public Nullable<double> UINFO4 { get; set; }
        public Nullable<double> UINFO5 { get; set; }
        public Nullable<double> UINFO6 { get; set; }
        public Nullable<double> UINFO7 { get; set; }
        public Nullable<double> UINFO8 { get; set; }
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<double> SCRAPFACT { get; set; }
        public Nullable<short> SCRAPCALC { get; set; }
        public Nullable<short> SCALABLE { get; set; }
        public Nullable<short> ALTITEMUSE { get; set; }
        public Nullable<short> TEMPINUSE { get; set; }
        public Nullable<int> NEXTLEVELBOMREF { get; set; }
        /// <summary>
        /// StringLength caps the text, so an 11-character value passes validation and a
        /// 12-character one fails it; the same rule holds for the other lengths below.
        /// </summary>
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(51)]
        public string BOMLINEEXP { get; set; }
        public Nullable<short> INVENNO { get; set; }
        public Nullable<short> ENGINEERING { get; set; }
        public Nullable<short> PRODUCTION { get; set; }
        public Nullable<short> COST { get; set; }
        public Nullable<double> COSTRATE { get; set; }
        [StringLength(251)]
        public string FORMULA { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<int> BOMMASTERREF { get; set; }
        public Nullable<short> LINECLSTYPE { get; set; }
        public Nullable<short> DETLINE { get; set; }
        public Nullable<int> PREVLINEREF { get; set; }
        public Nullable<int> ROUTLINEREF { get; set; }
        public Nullable<int> OPERATIONREF { get; set; }
        public Nullable<int> FORMULAITEMREF { get; set; }
        public Nullable<int> NEXTLEVREVREF { get; set; }
        public Nullable<short> EFFECTOPTIME { get; set; }
        public Nullable<int> DREF { get; set; }
        public Nullable<short> BYDEFAULTEXISTS { get; set; }
        public Nullable<double> GROSSUINFO1 { get; set; }
        public Nullable<double> GROSSUINFO2 { get; set; }
        public Nullable<short> USESTDCOST { get; set; }
        public Nullable<short> OVERLAPWITH { get; set; }
        public Nullable<short> OVERLAPMETHOD { get; set; }
        public Nullable<short> OVERLAPTYPE { get; set; }
        public Nullable<double> OVERLAPVALUE { get; set; }
        public Nullable<short> OVERLAPUNIT { get; set; }
        public Nullable<short> BOMTYPE { get; set; }
        public Nullable<short> NEXTLEVBOMTYPE { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<short> OPTIONAL { get; set; }
        [StringLength(51)]
        public string ITEM_NAME { get; set; }
        [StringLength(25)]
        public string ITEM_CODE { get; set; }
        [StringLength(51)]
        public string ITEM_NAME2 { get; set; }
        [StringLength(201)]
        public string ITEM_NAME3 { get; set; }
        [StringLength(201)]
        public string ITEM_NAME4 { get; set; }
        [StringLength(11)]
        public string ITEM_SPECODE { get; set; }
        [StringLength(11)]
        public string ITEM_SPECODE2 { get; set; }
        [StringLength(11)]
        public string ITEM_SPECODE3 { get; set; }
        [StringLength(11)]
        public string ITEM_SPECODE4 { get; set; }
        [StringLength(11)]
        public string ITEM_SPECODE5 { get; set; }
        public Nullable<short> ITEM_ACTIVE { get; set; }
        [StringLength(25)]
        public string ITEM_B2CCODE { get; set; }
        public Nullable<short> ITEM_CARDTYPE { get; set; }
        [StringLength(25)]
        public string ITEM_GRUPCODE { get; set; }
        [StringLength(51)]
        public string UNITLINE_NAME { get; set; }
        public Nullable<double> ORTALAMA_MALIYET { get; set; }
        /// <summary>
        /// Second key part. It is a non-nullable double, so a row where this column is null cannot
        /// be loaded. Key matching uses the exact value, so 10.5 and 10.5000001 count as two
        /// separate entities even when LOGICALREF is the same.
        /// </summary>
        [Key, Column(Order = 1)]
        public double SON_SATIN_ALMA_FIYATI { get; set; }
        /// <summary>
        /// Third key part with the same non-null, exact-match rules. Two rows count as one entity
        /// only when all three key parts are equal.
        /// </summary>
        [Key, Column(Order = 2)]
        public double TANIMLI_SATINALMA { get; set; }
        /// <summary>
        /// Unlike the two key columns above, this value may be null, so callers must check HasValue
        /// before using it in sums.
        /// </summary>
        public Nullable<double> KARMA_MALIYET { get; set; }
    }
}
