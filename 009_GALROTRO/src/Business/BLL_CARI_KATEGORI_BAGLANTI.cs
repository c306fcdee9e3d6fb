/*
 * Wraps add, update, search and delete for cari-category link rows; add and update return the same
 * entity object they were given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;
using Newtonsoft.Json;
using System.Linq.Expressions;
using OBVOTIX.Entities;

namespace GALROTRO.Business
{
    public class BLL_CARI_KATEGORI_BAGLANTI : BllBaseAbstract<TBL_CARI_KATEGORI_BAGLANTI>
    {
        public TBL_CARI_KATEGORI_BAGLANTI BaglantiEkle(TBL_CARI_KATEGORI_BAGLANTI baglanti)
        {
            Add(baglanti);
            return baglanti;
        }

        public TBL_CARI_KATEGORI_BAGLANTI BaglantiGuncelle(TBL_CARI_KATEGORI_BAGLANTI baglanti)
        {
            Update(baglanti);
            return baglanti;
        }

        public List<TBL_CARI_KATEGORI_BAGLANTI> BaglantiKartAra(string aranan)
        {
            // An empty search returns up to 250 rows. Otherwise it returns rows whose CARI_ID, as
            // text, contains the search text, also capped at 250, so "12" matches 12, 120 and 312.
            var liste = aranan.Length == 0
                ? GetAll().Take(250).ToList()
                : GetAll(a => a.CARI_ID.ToString().ToLower().Contains(aranan.ToLower())).Take(250).ToList();

            return liste;
        }

        public void BaglantiSil(TBL_CARI_KATEGORI_BAGLANTI baglanti)
        {
            // Deletion goes through a separate instance rather than this one.
            var bll = new BLL_CARI_KATEGORI_BAGLANTI();

            bll.Delete(baglanti);
        }
    }
}
