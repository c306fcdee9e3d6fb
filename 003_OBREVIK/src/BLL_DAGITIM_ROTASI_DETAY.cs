/*
 * Data access for route detail rows, which are listed by a DAGITIM_KODU search and a route ID.
 */
using MELVEREX.Modeller;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    public class BLL_DAGITIM_ROTASI_DETAY : BllBaseAbstract<MMX_001_01_DAGITIM_ROTASI_DETAY>
    {
        /// <summary>
        /// An empty term skips the code filter, and a rotaID of zero or less skips the route
        /// filter, so ("", 0) returns all rows. A null term throws at ToLower.
        /// </summary>
        public List<MMX_001_01_DAGITIM_ROTASI_DETAY> Listele(int rotaID, string aranan)
        {
            aranan = aranan.ToLower();

            List<MMX_001_01_DAGITIM_ROTASI_DETAY> rotaDetayList = new List<MMX_001_01_DAGITIM_ROTASI_DETAY>();

            rotaDetayList = GetAll(a => (!string.IsNullOrEmpty(aranan) ? a.DAGITIM_KODU.ToLower().Contains(aranan) : true) 
            && (rotaID > 0 ? a.ROTA_ID == rotaID : true)).ToList();

            return rotaDetayList;
        }
        public MMX_001_01_DAGITIM_ROTASI_DETAY GetirID(int id)
        {
            return GetAll(a => a.ID == id).FirstOrDefault();
        }

        public Boolean Sil(int id)
        {
            return Delete(new MMX_001_01_DAGITIM_ROTASI_DETAY { ID = id });
        }

        /// <summary>
        /// An ID above zero updates the row, anything else adds it, and the passed object is
        /// returned.
        /// </summary>
        public MMX_001_01_DAGITIM_ROTASI_DETAY EkleGuncelle(MMX_001_01_DAGITIM_ROTASI_DETAY rotaDetay)
        {
            if (rotaDetay.ID > 0)
            {
                Update(rotaDetay);
            }
            else
            {
                Add(rotaDetay);
            }
            return rotaDetay;
        }

    }
}
