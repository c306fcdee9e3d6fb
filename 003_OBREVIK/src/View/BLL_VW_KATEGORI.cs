/*
 * Filters VW_001_KATEGORI rows by name and account codes, or fetches a single row by ID.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VW_KATEGORI : BllBaseAbstract<VW_001_KATEGORI>
    {
        public List<VW_001_KATEGORI> KategoriListesi(string aranan,string cariOzelKodu,string cariYetkiKodu)
        {
            // An empty string turns off each filter. The name match ignores case, while both code
            // columns must match exactly.
            var sonuc = GetAll(a => (aranan == string.Empty ? true : a.ADI.ToLower().Contains(aranan.ToLower()))
                                    && (cariOzelKodu == string.Empty ? true : a.CARI_SPECODE == cariOzelKodu)
                                    && (cariYetkiKodu == string.Empty ? true : a.CARI_YETKI_KODU == cariYetkiKodu)).ToList();

            return sonuc;
        }

        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public VW_001_KATEGORI GetirID(int id)
        {
            return GetAll(a => a.ID == id).FirstOrDefault();
        }
    }
}
