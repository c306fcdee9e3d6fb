/*
 * Data access for distribution order detail rows. Listing reads the VW_001_01_DAGITIM_EMRI_DETAY
 * view, while inserts, updates and deletes go to the table entity.
 */
using OBREVIK.View;
using MELVEREX.Modeller;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    public class BLL_DAGITIM_EMRI_DETAY : BllBaseAbstract<MMX_001_01_DAGITIM_EMRI_DETAY>
    {
        /// <summary>
        /// A header ID or status of zero or less drops that filter, but the CARI_ADI search is
        /// always applied. Example: (5, "ab", 0) returns the rows of header 5 whose CARI_ADI
        /// contains "ab", in any status.
        /// </summary>
        public List<VW_001_01_DAGITIM_EMRI_DETAY> Listele(int dagitimEmriID, string aranan, short durum)
        {

            aranan = aranan.ToLower();

            List<VW_001_01_DAGITIM_EMRI_DETAY> dagitimEmriDetayList = new List<VW_001_01_DAGITIM_EMRI_DETAY>();

            dagitimEmriDetayList = new BLL_VW_DAGITIM_EMRI_DETAY().GetAll(a =>
            a.CARI_ADI.ToLower().Contains(aranan) &&
            (dagitimEmriID > 0 ? a.BASLIK_ID == dagitimEmriID : true) &&
            (durum > 0 ? a.DURUM == durum : true)).ToList();


            return dagitimEmriDetayList;
        }

        /// <summary>
        /// An ID above zero means update and anything else means insert; the same object is
        /// returned.
        /// </summary>
        public MMX_001_01_DAGITIM_EMRI_DETAY EkleGuncelle(MMX_001_01_DAGITIM_EMRI_DETAY data)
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

        public Boolean Sil(int id)
        {
            return Delete(new MMX_001_01_DAGITIM_EMRI_DETAY { ID = id });
        }

        public MMX_001_01_DAGITIM_EMRI_DETAY GetirID(int id)
        {
            return GetAll(a => a.ID == id).FirstOrDefault();
        }
    }
}
