/*
 * Filters rows of MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI through the inherited GetAll predicate
 * overload and returns the matches as a list. Each filter argument is skipped when it holds its
 * "no filter" value: the empty string for text arguments and -1 for numeric ones. The date range
 * is always applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_MV_RPR_MIND_CARI_HAREKET_ANALIZI : BllBaseAbstract<MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI>
    {
        public List<MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI> CariHareketAnalizi(string aranan, string speCode,string specode2, DateTime tarih1, DateTime tarih2, short modulNo, short iptal,
           short aktiflik, string ulke, string sehir,int cariID, int satisPersonelID,short trCode, string hareketOzelKodu, List<int> satisElemanIdList = null)
        {
            // A null list becomes empty so the lambda below can call Count and Contains on it
            // without a null check.
            if (satisElemanIdList == null)
            {
                satisElemanIdList = new List<int>();
            }

            return GetAll(a =>
                (aranan == string.Empty ? true : a.MUSTERI_ADI.ToLower().Contains(aranan.ToLower()) ||
                                         a.MUSTERI_KODU.Contains(aranan)) &&
                (speCode == string.Empty ? true : a.MUSTERI_OZEL_KOD == speCode) &&
                (specode2 == string.Empty ? true : a.MUSTERI_OZEL_KOD_2 == specode2) &&
                (tarih1 <= a.HAREKET_TARIHI && tarih2 >= a.HAREKET_TARIHI) &&
                (modulNo == -1 ? true : a.MODUL_NUMARASI == modulNo) &&
                (iptal == -1 ? true : a.IPTAL == iptal) &&
                (aktiflik == -1 ? true : a.AKTIFLIK == aktiflik) &&
                (ulke == string.Empty ? true : a.ULKE == ulke) &&
                (sehir == string.Empty ? true : a.SEHIR == sehir) &&
                (cariID ==-1 ? true : a.MUSTERI_ID== cariID) &&
                (satisElemanIdList.Count > 0 ? satisElemanIdList.Contains(a.SATIS_ELEMAN_ID ?? -1) : satisPersonelID == -1 ? true : a.SATIS_ELEMAN_ID == satisPersonelID) &&
                (trCode ==-1 ? true : a.TR_CODE== trCode )&&
                (hareketOzelKodu == "" ? true : a.HAREKET_OZEL_KODU == hareketOzelKodu)
                ).ToList();
        }
    }
}
