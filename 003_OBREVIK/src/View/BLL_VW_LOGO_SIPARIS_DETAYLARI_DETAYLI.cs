/*
 * Reads VW_001_01_LOGO_SIPARIS_DETAYLARI_DETAYLI rows in three ways: by ORDFICHEREF, by
 * outstanding quantity with salesman, warehouse and date filters, or by a text search on
 * IS_DEFINITION and IS_CODE.
 */
using System;
using System.Linq;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_LOGO_SIPARIS_DETAYLARI_DETAYLI : BllBaseAbstract<VW_001_01_LOGO_SIPARIS_DETAYLARI_DETAYLI>
    {
        public List<VW_001_01_LOGO_SIPARIS_DETAYLARI_DETAYLI> GetirSiparisID(int siparisID)
        {
            var gelen = new BLL_VW_LOGO_SIPARIS_DETAYLARI_DETAYLI().GetAll(a => a.ORDFICHEREF == siparisID).ToList();
            return gelen;
        }

        /// <summary>
        /// A non-empty satisElemanIdList overrides salesmanRef, and a null SALESMANREF is compared
        /// as -1. Otherwise a negative salesmanRef drops the salesman filter. Only rows with
        /// BEKLEYEN_MIKTAR above 0 are kept. A depoNr of -1 or null ignores SOURCEINDEX, and the
        /// inclusive date range applies only when both dates are given.
        /// </summary>
        public List<VW_001_01_LOGO_SIPARIS_DETAYLARI_DETAYLI> GetirBekleyenSiparisler(int salesmanRef, List<int> satisElemanIdList, short? depoNr = -1, DateTime? tarih1 = null, DateTime? tarih2 = null)
        {
            if (satisElemanIdList == null)
            {
                satisElemanIdList = new List<int>();
            }
            var gelen = new BLL_VW_LOGO_SIPARIS_DETAYLARI_DETAYLI().GetAll(a => (satisElemanIdList.Count > 0 ? satisElemanIdList.Contains(a.SALESMANREF ?? -1) : salesmanRef < 0 ? true : a.SALESMANREF == salesmanRef) && a.BEKLEYEN_MIKTAR > 0 && (depoNr > -1 ? a.SOURCEINDEX == depoNr : true) && (tarih1 != null && tarih2 != null ? a.DATE_ >= tarih1 && a.DATE_ <= tarih2 : true)).ToList();
            return gelen;
        }

        /// <summary>
        /// A salesmanRef of 0 or below searches every salesman. The columns are lowercased before
        /// they are matched against aranan, which is used as passed.
        /// </summary>
        public List<VW_001_01_LOGO_SIPARIS_DETAYLARI_DETAYLI> Ara(int salesmanRef, string aranan)
        {
            var gelen = new BLL_VW_LOGO_SIPARIS_DETAYLARI_DETAYLI().GetAll(e => (salesmanRef > 0 ? e.SALESMANREF == salesmanRef : true) && (e.IS_DEFINITION.ToLower().Contains(aranan) || e.IS_CODE.ToLower().Contains(aranan))).ToList();
            return gelen;
        }
    }
}
