/*
 * Saves, reads and deletes contracts. Deleting a contract also deletes its detail and file rows
 * through their own classes.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
 public   class BLL_MMX_SOZLESME:BllBaseAbstract<MMX_SOZLESME>
    {
        /// <summary>
        /// An ID below 1 marks a new contract, which is added. Any other ID updates the existing
        /// row. The same object is returned either way.
        /// </summary>
        public MMX_SOZLESME SozlesmeEkleGuncelle(MMX_SOZLESME sozlesme)
        {
            if (sozlesme.ID < 1)
            {
                new BLL_MMX_SOZLESME().Add(sozlesme);
            }
            else
            {
                new BLL_MMX_SOZLESME().Update(sozlesme);
            }

           return sozlesme;
        }

        public MMX_SOZLESME SozlesmeGetirID(int sozlesmeID)
        {
            return new BLL_MMX_SOZLESME().GetAll(a =>a.ID== sozlesmeID).FirstOrDefault();
        }

        /// <summary>
        /// Always returns 1. The contract itself is deleted through a stub that carries only its
        /// ID.
        /// </summary>
        public int SozlesmeSil(int sozlesmeID)
        {
            int dondurulecek = 1;

            // Details and files are fetched before any delete and are removed one by one after the
            // contract.
            List<MMX_SOZLESME_DETAY> detaylar = new BLL_MMX_SOZLESME_DETAY().GetirSozlesmeID(sozlesmeID);
            List<MMX_SOZLESME_DOSYA> dosyalar = new BLL_MMX_SOZLESME_DOSYA().GetirSozlesmeID(sozlesmeID);
            new BLL_MMX_SOZLESME().Delete(new MMX_SOZLESME() { ID=sozlesmeID});

            foreach (var dt in detaylar)
            {
                new BLL_MMX_SOZLESME_DETAY().Delete(dt);
            }

            foreach (var ds in dosyalar)
            {
                new BLL_MMX_SOZLESME_DOSYA().Delete(ds);
            }

        

            return dondurulecek;
        }
    }
}
