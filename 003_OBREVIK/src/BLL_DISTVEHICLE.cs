/*
 * Wraps the generic base repository for LG_001_DISTVEHICLE records with text search, lookup by
 * LOGICALREF, delete by key and a combined add-or-update.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    public class BLL_DISTVEHICLE : BllBaseAbstract<LG_001_DISTVEHICLE>
    {
        /// <summary>
        /// Case-insensitive substring search over CODE and DEFINITION; a null or empty term matches
        /// every record.
        /// </summary>
        public List<LG_001_DISTVEHICLE> Listele(string aranan)
        {
            aranan = aranan?.ToLower();
            List<LG_001_DISTVEHICLE> araclar = new List<LG_001_DISTVEHICLE>();

            araclar = GetAll(a => (!string.IsNullOrEmpty(aranan) ? (a.CODE.ToLower().Contains(aranan) || a.DEFINITION.ToLower().Contains(aranan)) : true)).ToList();

            return araclar;
        }

        public LG_001_DISTVEHICLE GetirID(int id)
        {
            return GetAll(a => a.LOGICALREF == id).FirstOrDefault();
        }

        /// <summary>
        /// Builds a stub carrying only the key and hands it to Delete, so the record is not read
        /// first.
        /// </summary>
        public bool Sil(int id)
        {
            LG_001_DISTVEHICLE arac = new LG_001_DISTVEHICLE();
            arac.LOGICALREF = id;
            return Delete(arac);
        }

        /// <summary>
        /// A positive LOGICALREF means an existing row to update; zero or negative means a new row
        /// to insert.
        /// </summary>
        public LG_001_DISTVEHICLE EkleGuncelle(LG_001_DISTVEHICLE arac)
        {
            if (arac.LOGICALREF > 0)
            {
                Update(arac);
            }
            else
            {
                Add(arac);
            }
            return arac;
        }

    }
}
