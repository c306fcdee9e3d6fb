/*
 * Data access for distribution routes. It searches routes by ACIKLAMA, fetches or deletes one by
 * ID, and inserts or updates by ID.
 */
using MELVEREX.Modeller;
using System;
using System.Collections.Generic;
using System.Linq;


namespace OBREVIK
{
    public class BLL_DAGITIM_ROTASI : BllBaseAbstract<MMX_001_01_DAGITIM_ROTASI>
    {

        public List<MMX_001_01_DAGITIM_ROTASI> Listele(string aranan)
        {
            // ToLower runs before the emptiness check, so a null term throws, while an empty term
            // returns every route.
            aranan = aranan.ToLower();
            List<MMX_001_01_DAGITIM_ROTASI> rotaList = new List<MMX_001_01_DAGITIM_ROTASI>();

            rotaList = GetAll(a => !string.IsNullOrEmpty(aranan) ? a.ACIKLAMA.ToLower().Contains(aranan) : true).ToList();

            return rotaList;
        }
        public MMX_001_01_DAGITIM_ROTASI GetirID(int id)
        {
            return GetAll(a => a.ID == id).FirstOrDefault();
        }
        public Boolean Sil(int id)
        {
            // Delete receives a new entity that holds only the ID.
            return Delete(new MMX_001_01_DAGITIM_ROTASI { ID = id });
        }
        /// <summary>
        /// An ID above zero updates the route; otherwise it is added.
        /// </summary>
        public MMX_001_01_DAGITIM_ROTASI EkleGuncelle(MMX_001_01_DAGITIM_ROTASI rota)
        {
            if (rota.ID > 0)
            {
                Update(rota);
            }
            else
            {
                Add(rota);
            }
            return rota;
        }
    }
}
