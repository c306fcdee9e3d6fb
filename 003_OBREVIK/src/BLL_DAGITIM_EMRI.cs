/*
 * Data access for distribution order headers. It searches them by OZEL_KOD, inserts or updates by
 * ID, fetches one by ID, and deletes a header together with its detail rows.
 */
using MELVEREX.Modeller;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    public class BLL_DAGITIM_EMRI : BllBaseAbstract<MMX_001_01_DAGITIM_EMRI>
    {
        public List<MMX_001_01_DAGITIM_EMRI> Listele(string aranan)
        {

            // A null search term throws here, before any query runs.
            aranan = aranan.ToLower();

            List<MMX_001_01_DAGITIM_EMRI> dagitimEmriList = new List<MMX_001_01_DAGITIM_EMRI>();

            dagitimEmriList = GetAll(a => a.OZEL_KOD.ToLower().Contains(aranan)).ToList();


            return dagitimEmriList;
        }

        public MMX_001_01_DAGITIM_EMRI EkleGuncelle(MMX_001_01_DAGITIM_EMRI data)
        {
            if (data.ID > 0)
            {
                Update(data);
            }
            else
            {
                Add(data);
            }
            return data;
        }

        /// <summary>
        /// Detail rows whose BASLIK_ID equals the header ID are deleted one at a time first. Then
        /// the header is deleted through a stub that carries only its ID, and the result of that
        /// final Delete is returned.
        /// </summary>
        public Boolean Sil(int id)
        {
            //baslık bilgisi silinmesi halinde detaylar ile
            var dagitimEmriDetayList = new BLL_DAGITIM_EMRI_DETAY().GetAll(a => a.BASLIK_ID == id).ToList();
            foreach (var item in dagitimEmriDetayList)
            {
                new BLL_DAGITIM_EMRI_DETAY().Delete(item);
            }

            return Delete(new MMX_001_01_DAGITIM_EMRI { ID = id });
        }
        public MMX_001_01_DAGITIM_EMRI GetirID(int id)
        {
            return GetAll(a => a.ID == id).FirstOrDefault();
        }
    }
}
