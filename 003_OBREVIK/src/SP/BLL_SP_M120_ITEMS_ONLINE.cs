/*
 * Reads item and category data for the M120 screens, either from stored procedures or through
 * BLL_VW_KATEGORI.GetAll with a filter. KategoriListesiYeni narrows categories by search text, by
 * the customer's authority and special codes, and by parent. TersKategoriAgaci walks from one
 * category up through its parents, appends each one to a shared static list and numbers it with an
 * instance counter.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using EntityFrameworkExtras.EF6;
using MELVEREX;
using MELVEREX.Entities;
using OBREVIK;
using MELVEREX.Model;
using OBREVIK.View;

namespace OBREVIK.SP
{ 
    public class BLL_SP_M120_ITEMS_ONLINE
    {
        public List<SP_001_01_M120_ONLINE_ITEMS_Result> StokListesiOnline(SP.Parametre.M120_ITEMS_ONLINE.Parametre parametre)
        {
            try
            {
                List<SP_001_01_M120_ONLINE_ITEMS_Result> list = new List<SP_001_01_M120_ONLINE_ITEMS_Result>();
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();

                DbContext context = new DbContext(BaseRepository.conStr);
                return context.Database.ExecuteStoredProcedure<SP_001_01_M120_ONLINE_ITEMS_Result>(parametre).ToList();

            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<SP_LG_M120_ITEMS_CATEGORY_RESULT> KategoriListesi(int cariID, int clientID, string aranan)
        {
            try
            {
                // This category call sends the customer ID, client ID and search text into the
                // procedure's parameters.
                SP.Parametre.CATEGORY.Parametre parametre = new SP.Parametre.CATEGORY.Parametre()
                { PRM_CARI_ID = cariID, PRM_MMX_CLIENT_ID = clientID, PRM_ARANAN = aranan };
                
                List<SP_LG_M120_ITEMS_CATEGORY_RESULT> list = new List<SP_LG_M120_ITEMS_CATEGORY_RESULT>();
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();
                DbContext context = new DbContext(BaseRepository.conStr);
                return context.Database.ExecuteStoredProcedure<SP_LG_M120_ITEMS_CATEGORY_RESULT>(parametre).ToList();

            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Cari Ozel kod ve cari yetki koduna gore kategorileri getirir
        /// </summary>
        /// <param name="cariID"></param>
        /// <param name="aranan"></param>
        /// <param name="parentID"></param> -99 yollanırsa tum kategoriler getirilir, aksi halde o kategoriye kayıtlı olanlar getirilir
        /// <returns></returns>
        public List<VW_001_KATEGORI> KategoriListesiYeni(string aranan, int cariID, int? parentID)
        {
            VW_001_01_CLCARD _cariEnt = new BLL_VW_CLCARD().CariGetirID(cariID);
            string cariOzelKodu = _cariEnt.SPECODE;
            string cariYetkiKodu = _cariEnt.CYPHCODE;
            List<VW_001_KATEGORI> list = new BLL_VW_KATEGORI().GetAll
                (a =>
                    (aranan == string.Empty ? true : (a.ADI ?? "").ToLower().Contains(aranan.ToLower())) &&
                    (a.CARI_YETKI_KODU == "*" || string.IsNullOrEmpty(a.CARI_YETKI_KODU) || string.IsNullOrEmpty(cariYetkiKodu) || a.CARI_YETKI_KODU.Contains(cariYetkiKodu)) &&
                     (a.CARI_SPECODE == "*" || string.IsNullOrEmpty(a.CARI_SPECODE) || string.IsNullOrEmpty(cariOzelKodu) || a.CARI_SPECODE.Contains(cariOzelKodu))
                     && (parentID == -99 ? true : (a.PARENT_ID ?? -1) == parentID)
                 ).ToList();
            return list;
        }

        public List<VW_001_KATEGORI> KategoriGetirParentID(int? parentID)
        {
            List<VW_001_KATEGORI> list = new BLL_VW_KATEGORI().GetAll(a => a.PARENT_ID == parentID).ToList();
            return list;
        }
        /// <summary>
        /// This counter is not reset between calls, so a second walk on the same instance keeps
        /// counting from where the first one stopped.
        /// </summary>
        int sira = -1;
        /// <summary>
        /// Because this list is static, every instance appends to the same list, and nothing in
        /// this class clears it.
        /// </summary>
        public static List<VW_001_KATEGORI> tersKategoriListesi = new List<VW_001_KATEGORI>();
        /// <summary>
        /// Example: starting from ID 7, whose parent is 3, with 3 having no parent, a fresh
        /// instance tags 7 with "0" and 3 with "1". The next call, with -1, finds no row and the
        /// recursion stops.
        /// </summary>
        public void TersKategoriAgaci(int parentID)
        {
            VW_001_KATEGORI list = new BLL_VW_KATEGORI().GetAll(a => a.ID == parentID).FirstOrDefault();
            if (list != null)
            {
                sira = sira + (1);
                list.OZEL_KOD3 = sira.ToString();
                tersKategoriListesi.Add(list);
                TersKategoriAgaci(list.PARENT_ID ?? -1);
            }
        }





    }
}
