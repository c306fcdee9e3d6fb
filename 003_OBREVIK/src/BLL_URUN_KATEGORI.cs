/*
 * Links products to categories and removes links by ID through a stub entity.
 */
using EntityFramework.Utilities;
using MELVEREX;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using System.Linq;

namespace OBREVIK
{
    public class BLL_URUN_KATEGORI : BllBaseAbstract<MMX_001_URUN_KATEGORI>
    {
        public void Ekle(MMX_001_URUN_KATEGORI urunKategori)
        {
            // The link is added only when no row has the same URUN_ID and KATEGORI_ID. A duplicate
            // is ignored without any signal to the caller.
            if (new BLL_URUN_KATEGORI().GetAll(a => a.URUN_ID == urunKategori.URUN_ID && a.KATEGORI_ID == urunKategori.KATEGORI_ID).FirstOrDefault() == null)
            {
                this.Add(urunKategori);
            }
        }
        public void Sil(int id)
        {
            this.Delete(new MMX_001_URUN_KATEGORI() { ID=id});
        }
    }
}
