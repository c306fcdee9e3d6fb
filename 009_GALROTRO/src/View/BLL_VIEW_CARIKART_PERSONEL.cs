/*
 * Searches the account personnel view using optional person, account and text filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_CARIKART_PERSONEL : BllBaseAbstract<VW_CARIKART_PERSONEL>
    {
        public List<VW_CARIKART_PERSONEL> CariKartPersonelGetir(string aranan, int cariID, int kisiID)
        {
            // A non-positive ID or an empty text turns its filter off. The text matches title,
            // code or the name joined as AD + " " + SOYAD, so "Ali Veli" finds AD Ali with SOYAD
            // Veli.
            return GetAll(a =>
            (kisiID > 0 ? a.ID == kisiID : true) &&
           (cariID > 0 ? a.CARIKART_ID == cariID : true) &&
           (!string.IsNullOrEmpty(aranan) ? (a.CARI_UNVAN.Contains(aranan) || a.CARI_KOD.Contains(aranan) || (a.AD + " " + a.SOYAD).Contains(aranan)) : true)
            ).ToList();
        }
    }
}
