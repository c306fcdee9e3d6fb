/*
 * Queries the VW_001_01_STLINE_DETAILS view for stock movement lines. It combines a text search,
 * item and line code filters, a date range and optional numeric filters into a single predicate
 * that is passed to the inherited GetAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;
using OBREVIK.Base;
using System.Linq.Expressions;
using System.Data.Entity;
using EntityFramework.Utilities;
using MELVEREX;
using System.Data.Entity.Validation;
using System.ComponentModel.DataAnnotations;
namespace OBREVIK.View
{
    public class BLL_VW_STLINE_DETAILS : BllBaseAbstract<VW_001_01_STLINE_DETAILS>
    {
        /// <summary>
        /// An empty string skips its text filter. A value of -1 skips trCode, iptal, aktiflik and
        /// satisPersonelID. depoNr, cariId and stokID apply only when they are positive. The date
        /// range always applies, with both ends inclusive.
        /// </summary>
        public List<MELVEREX.Model.VW_001_01_STLINE_DETAILS> StokHareketleri(string aranan, string speCode, string specode2, string specode3, string specode4, string specode5, string hareketOzelKod, string malzemeGrupKodu, DateTime tarih1, DateTime tarih2, Int16 trCode, Int16 iptal, Int16 aktiflik, int satisPersonelID, List<int> satisElemanIdList,Int16 depoNr,int cariId,int? stokID = -1)
        {
            // A null list becomes empty so that the Count check inside the predicate can run.
            if (satisElemanIdList == null) {
                satisElemanIdList = new List<int>();
            }

            // aranan is matched without regard to case against ITEM_NAME, ITEM_NAME2 and
            // ITEM_CODE. A non-empty satisElemanIdList replaces satisPersonelID, so the list {3,5}
            // ignores a satisPersonelID of 7. A null STFICHE_SALESMAN is treated as -1.
            return GetAll(a =>
         (aranan == string.Empty ? true : a.ITEM_NAME.ToLower().Contains(aranan.ToLower()) || a.ITEM_NAME2.ToLower().Contains(aranan.ToLower()) || a.ITEM_CODE.ToLower().Contains(aranan.ToLower())) &&
          (speCode == string.Empty ? true : a.ITEM_SPECODE == speCode) &&
          (specode2 == string.Empty ? true : a.ITEM_SPECODE2 == specode2) &&
          (specode3 == string.Empty ? true : a.ITEM_SPECODE3 == specode3) &&
          (specode4 == string.Empty ? true : a.ITEM_SPECODE4 == specode4) &&
          (specode5 == string.Empty ? true : a.ITEM_SPECODE5 == specode5) &&
          (hareketOzelKod == string.Empty ? true : a.LINE_SPECODE == hareketOzelKod) &&
          (malzemeGrupKodu == string.Empty ? true : a.ITEM_GRPCODE.ToLower().Contains(malzemeGrupKodu.ToLower())) &&
         (tarih1 <= a.DATE_ && tarih2 >= a.DATE_) &&
         (trCode == -1 ? true : a.TRCODE == trCode) &&
         (iptal == -1 ? true : a.CANCELLED == iptal) &&
         (aktiflik == -1 ? true : a.STATUS == aktiflik) &&
         (satisElemanIdList.Count>0?satisElemanIdList.Contains(a.STFICHE_SALESMAN?? -1):(satisPersonelID == -1 ? true : a.STFICHE_SALESMAN == satisPersonelID)) &&
         (depoNr > 0 ? (a.SOURCEINDEX == depoNr) : true) &&
         (cariId > 0 ? ( a.CLIENTREF == cariId) : true) &&
            (stokID != null && stokID > 0 ? (a.ITEMREF == stokID) : true)
         ).ToList();
        }
    }
}
