/*
 * Looks up request view rows, either by search text plus status and account filters, or by a
 * single ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_BA_TALEP : BllBaseAbstract<VW_BA_TALEP>
    {
        public List<VW_BA_TALEP> TalepAra(int durumID, string aranan, int cariID)
        {
            List<VW_BA_TALEP> liste = new BLL_VIEW_BA_TALEP().GetAll(a =>
               (aranan == string.Empty ? true : a.CARI_UNVAN.ToLower().Contains(aranan.ToLower())) &&
               (durumID == -1 ? true : a.TALEP_DURUM_ID == durumID) &&
               (cariID == -1 ? true : a.CARI_KART_ID == cariID)).ToList();

            return liste;
        }

        public VW_BA_TALEP TalepGetirID(int ID)
        {
            try
            {
                // Returns null when no row has this ID.
                VW_BA_TALEP talep = new BLL_VIEW_BA_TALEP().GetAll(a => a.ID == ID).FirstOrDefault();
                return talep;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
