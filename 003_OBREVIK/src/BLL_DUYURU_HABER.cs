/*
 * Adds or updates MMX_001_DUYURU_HABER records keyed by ID and fetches one by ID.
 */
using System;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_DUYURU_HABER : BllBaseAbstract<MMX_001_DUYURU_HABER>
    {
        public MMX_001_DUYURU_HABER EkleGuncelle(MMX_001_DUYURU_HABER ent)
        {

            if (ent.ID > 0)
            {
                Update(ent);
            }
            else
            {

                // New records get empty SPEC_FIELD values and the current local time before
                // insert; updates keep whatever the caller set.
                ent.SPEC_FIELD1 = "";
                ent.SPEC_FIELD2 = "";
                ent.SPEC_FIELD3 = "";
                ent.ISLEM_TARIHI = DateTime.Now;

                Add(ent);
            }
            return ent;
        }

        public MMX_001_DUYURU_HABER GetirID(int id)
        {
            // Null when no record has this ID.
            return GetAll(a => a.ID == id).FirstOrDefault();
        }

    }
}
