/*
 * Looks up mobile logins by phone number and replaces the whole login set of a customer.
 */
using System.Collections.Generic;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;
using Newtonsoft.Json;
using System.Linq.Expressions;
using OBVOTIX.Entities;

namespace GALROTRO.Business
{
    public class BLL_MUSTERI_MOBIL_GIRIS : BllBaseAbstract<TBL_MUSTERI_MOBIL_GIRIS>
    {
        public TBL_MUSTERI_MOBIL_GIRIS KullaniciBilgileriGetir(string telefonNo)
        {
            TBL_MUSTERI_MOBIL_GIRIS tbl = GetAll(a => a.Telefon == telefonNo).FirstOrDefault();
            return tbl;
        }

        public List<TBL_MUSTERI_MOBIL_GIRIS> KullaniciEkle(int musteriID, List<TBL_MUSTERI_MOBIL_GIRIS> eklenecekKullanicilar)
        {
            List<TBL_MUSTERI_MOBIL_GIRIS> kayitliKullanicilar = new List<TBL_MUSTERI_MOBIL_GIRIS>();
            List<TBL_MUSTERI_MOBIL_GIRIS> tbl = GetAll(a => a.MusteriID == musteriID).ToList();

            // Because the deletes run first, phones the customer already had count as free again
            // in the check below.
            foreach (TBL_MUSTERI_MOBIL_GIRIS kull in tbl)
            {
                Delete(kull);
            }

            foreach (TBL_MUSTERI_MOBIL_GIRIS kullanici in eklenecekKullanicilar)
            {
                List<TBL_MUSTERI_MOBIL_GIRIS> kontrolList = GetAll(a => a.Telefon == kullanici.Telefon).ToList();

                // A phone held by any remaining row blocks the add, and such entries are returned
                // instead of stored. For example, customer 7 had phone A and sends A and B while B
                // belongs to customer 9, so A is re-added and B comes back in the result.
                if (kontrolList.Count == 0)
                {
                    kullanici.MusteriID = musteriID;
                    Add(kullanici);
                }
                else
                {
                    kayitliKullanicilar.Add(kullanici);
                }
            }

            return kayitliKullanicilar;
        }
    }
}
