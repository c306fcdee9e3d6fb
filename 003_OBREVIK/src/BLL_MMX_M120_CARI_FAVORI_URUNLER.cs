/*
 * Toggles a product in a customer's favourites and reads favourites by customer, or by customer,
 * product and unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MELVEREX.Entities;
using Newtonsoft.Json;
using System.Data.SqlClient;
using MELVEREX;
using MELVEREX.Model;
using MELVEREX.Entities.Objects;

namespace OBREVIK
{
    public class BLL_MMX_M120_CARI_FAVORI_URUNLER : BllBaseAbstract<MMX_001_M120_CARI_FAVORI_URUNLER>
    {
        public void EkleSil(MMX_001_M120_CARI_FAVORI_URUNLER fu)
        {
            // The lookup ignores BIRIM_ID. A stored row found here replaces the argument and is
            // deleted, and if none is found the argument is added with the current time.
            fu = GetAll(a => a.CARI_ID == fu.CARI_ID && a.URUN_ID == fu.URUN_ID).FirstOrDefault() ?? fu;
            
            if (fu.ID > 0)
            {
                Delete(fu);
            }
            else
            {
                fu.KAYIT_TARIHI = DateTime.Now;
                Add(fu);
            }
        }

        public List<MMX_001_M120_CARI_FAVORI_URUNLER> GetirCariID(int cariID)
        {
            return GetAll(a => a.CARI_ID == cariID).ToList();
        }

        public MMX_001_M120_CARI_FAVORI_URUNLER GetirCariIDUrunID(int cariID, int urunID, int birimID)
        {
            // Unlike the toggle, this lookup also requires the unit to match.
            return GetAll(a => a.CARI_ID == cariID && a.URUN_ID == urunID && a.BIRIM_ID == birimID).FirstOrDefault();
        }
    }
}
