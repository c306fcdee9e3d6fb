/*
 * Adds or updates MMX_001_KATEGORI records and fetches one by ID. It deletes a category only when
 * no product links point to it in BLL_URUN_KATEGORI and no category names it as PARENT_ID.
 */
using System.Linq;
using System.Collections.Generic;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_KATEGORI : BllBaseAbstract<MMX_001_KATEGORI>
    {
        public MMX_001_KATEGORI EkleGuncelle(MMX_001_KATEGORI kategori)
        {
            // A positive ID updates an existing category; zero or negative inserts a new one.
            if (kategori.ID > 0)
            {
                Update(kategori);
            }
            else
            {
                Add(kategori);
            }
            return kategori;
        }

        public MMX_001_KATEGORI GetirID(int kategoriID)
        {
            return GetAll(a => a.ID == kategoriID).FirstOrDefault();
        }

        /// <summary>
        /// Returns 0 after deleting. Otherwise it returns the number of linked products, or, when
        /// child categories exist, the negative child count, which takes precedence. For example, 3
        /// linked products and 2 children give -2, and nothing is deleted.
        /// </summary>
        public int KategoriSil(int kategoriID)
        {
            List<MMX_001_URUN_KATEGORI> katUrunler = new BLL_URUN_KATEGORI().GetAll(a => a.KATEGORI_ID == kategoriID).ToList();
            int silinmeyenSayisi = katUrunler.Count;

            List<MMX_001_KATEGORI> altKatlar = GetAll(a => a.PARENT_ID == kategoriID).ToList();
            if (altKatlar.Count > 0)
            {
                silinmeyenSayisi = altKatlar.Count * -1;
            }

            if (katUrunler.Count == 0 && altKatlar.Count == 0)
            {
                MMX_001_KATEGORI kat = new MMX_001_KATEGORI();
                kat.ID = kategoriID;
                Delete(kat);
            }

            return silinmeyenSayisi;
        }


    }
}
