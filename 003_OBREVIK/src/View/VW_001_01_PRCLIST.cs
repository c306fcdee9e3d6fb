/*
 * Filters rows of the VW_001_PRCLIST view by item, account and price criteria. Callers fill a
 * PriceFilter and pass it to GetPRCList, which folds every criterion into one predicate for the
 * inherited GetAll and returns the matches as a list.
 */
using OBREVIK.Base;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    /// <summary>
    /// Each criterion has its own "match anything" value: "*" for UrunKodu, UrunAdi and
    /// CariHesapKodu, null or empty for the other strings, and -1 for PType and VatIncType.
    /// </summary>
    public class PriceFilter
    {
        /// <summary>
        /// Unless it is "*", percent signs are removed and the rest is matched as a substring of
        /// ITEM_CODE, so "%AB%" matches any code containing "AB".
        /// </summary>
        public string UrunKodu { get; set; }

        public string UrunAdi { get; set; }

        public string UrunGrupKodu { get; set; }

        public string UrunMarkaKodu { get; set; }

        public string UrunOzelKodu1 { get; set; }

        public string UrunOzelKodu2 { get; set; }

        public string UrunOzelKodu3 { get; set; }

        public string UrunOzelKodu4 { get; set; }

        public string UrunOzelKodu5 { get; set; }

        public string UrunYetkiKodu { get; set; }

        public string CariHesapKodu { get; set; }

        public string CariHesapOzelKodu { get; set; }

        public string CariHesapYetkiKodu { get; set; }

        public string VaryantKodu { get; set; }

        /// <summary>
        /// The int default is 0, not -1, so a filter that never sets PType matches only rows whose
        /// PRICE_PTYPE is 0; the same holds for VatIncType.
        /// </summary>
        public int PType { get; set; }

        public int VatIncType { get; set; }
    }

    public class BLL_VW_PRCLIST : BllBaseAbstract<VW_001_PRCLIST>
    {
        /// <summary>
        /// The three text fields use substring matching, and every other field needs an exact
        /// match. All conditions are joined with AND, so a row must pass every criterion that is
        /// set.
        /// </summary>
        public List<VW_001_PRCLIST> GetPRCList(PriceFilter filter) {
            return GetAll(p0 => (filter.UrunKodu == "*" || p0.ITEM_CODE.Contains(filter.UrunKodu.Replace(@"%", string.Empty)))
            && (filter.UrunAdi == "*" || p0.ITEM_NAME.Contains(filter.UrunAdi.Replace(@"%", string.Empty)))
            && (filter.CariHesapKodu == "*" || p0.PRICE_CLIENTCODE.Contains(filter.CariHesapKodu.Replace(@"%", string.Empty)))
            && (string.IsNullOrEmpty(filter.UrunGrupKodu) || p0.ITEM_STGRPCODE == filter.UrunGrupKodu)
            && (string.IsNullOrEmpty(filter.UrunOzelKodu1) || p0.ITEM_SPECODE == filter.UrunOzelKodu1)
            && (string.IsNullOrEmpty(filter.UrunOzelKodu2) || p0.ITEM_SPECODE2 == filter.UrunOzelKodu2)
            && (string.IsNullOrEmpty(filter.UrunOzelKodu3) || p0.ITEM_SPECODE3 == filter.UrunOzelKodu3)
            && (string.IsNullOrEmpty(filter.UrunOzelKodu4) || p0.ITEM_SPECODE4 == filter.UrunOzelKodu4)
            && (string.IsNullOrEmpty(filter.UrunOzelKodu5) || p0.ITEM_SPECODE5 == filter.UrunOzelKodu5)
            && (string.IsNullOrEmpty(filter.UrunYetkiKodu) || p0.ITEM_CYPHCODE == filter.UrunYetkiKodu)
            && (string.IsNullOrEmpty(filter.CariHesapOzelKodu) || p0.PRICE_CLSPECODE == filter.CariHesapOzelKodu)
            && (string.IsNullOrEmpty(filter.CariHesapYetkiKodu) || p0.PRICE_CLCYPHCODE == filter.CariHesapYetkiKodu)
            && (string.IsNullOrEmpty(filter.VaryantKodu) || p0.PRICE_VARIANTCODE == filter.VaryantKodu)
            && (filter.PType == -1 || filter.PType == p0.PRICE_PTYPE)
            && (filter.VatIncType == -1 || filter.VatIncType == p0.PRICE_INCVAT)).ToList();
        }
    }
}
