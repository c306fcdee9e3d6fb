/*
 * Reads and writes salesman target rows, choosing between insert and update by ID and filtering by
 * name.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    public class BLL_MMX_PLASIYER_HEDEF : BllBaseAbstract<MMX_PLASIYER_HEDEF>
    {
        public List<MMX_PLASIYER_HEDEF> PlasiyerHedefleri(string aranan)
        {
            // A null or empty search returns all targets; otherwise ADI must contain the text,
            // ignoring case, so "ali" matches "Ali Veli".
            var result = GetAll(a => string.IsNullOrEmpty(aranan) ? true : (a.ADI.ToLower().Contains(aranan.ToLower()))).ToList();
            return result;
        }

        public void PlasiyerHedefSil(int plasiyerHedefID)
        {
            // Deletion needs only the key, so a stub holding just the ID is passed.
            Delete(new MMX_PLASIYER_HEDEF()
            {
                ID = plasiyerHedefID
            });
        }
        public MMX_PLASIYER_HEDEF EkleGuncelle( MMX_PLASIYER_HEDEF plasiyerHedef)
        {
            // An ID above zero means an existing row to update; zero or negative inserts.
            if (plasiyerHedef.ID > 0)
            {
                Update(plasiyerHedef);
            }
            else
            {
                Add(plasiyerHedef);
            }

            return plasiyerHedef;
        }

        public MMX_PLASIYER_HEDEF PlasiyerHedefGetirID(int plasiyerHedefID)
        {
            var result = GetAll(a => a.ID == plasiyerHedefID).FirstOrDefault();
            return result;
        }

    }
}
