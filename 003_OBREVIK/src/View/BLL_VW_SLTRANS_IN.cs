/*
 * Queries VW_001_01_SLTRANS_IN rows in two ways: by ITEMREF and SLTYPE with optional variant and
 * INVENNO filters, or by a text search on SERI_LOT_CODE within an optional INVENNO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MELVEREX;
using MELVEREX.Model;
using EntityFramework.Utilities;
using System.Linq.Expressions;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using EntityFrameworkExtras.EF6;

namespace OBREVIK.View
{
    public class BLL_VW_SLTRANS_IN : BllBaseAbstract<VW_001_01_SLTRANS_IN>
    {
        public List<VW_001_01_SLTRANS_IN> GirenSeriLotHareketleri(int malzemeID,short slType,List<int> varyantIDList,short depoNr)
        {
            // An empty varyantIDList keeps every variant, and otherwise VARIANTREF must appear in
            // the list. Only a depoNr of exactly -1 keeps every INVENNO.
            return new BLL_VW_SLTRANS_IN().GetAll(a =>
                  a.ITEMREF == malzemeID &&
                  a.SLTYPE == slType &&
                  (varyantIDList.Count > 0 ? varyantIDList.Contains((int)a.VARIANTREF) : true) &&
                  (depoNr == -1 ? true : (a.INVENNO == depoNr))
            ).ToList();
        }

        public List<VW_001_01_SLTRANS_IN> SerilotAra(string aranan,short depoNr)
        {
            // Here any negative depoNr turns the INVENNO filter off. An empty aranan keeps every
            // code, and otherwise SERI_LOT_CODE must contain aranan, ignoring case.
            return new BLL_VW_SLTRANS_IN().GetAll(a =>
                   (depoNr < 0 ? true : a.INVENNO == depoNr) &&
                   (aranan == string.Empty ? true : a.SERI_LOT_CODE.ToLower().Contains(aranan.ToLower()))
            ).ToList();
        }

    }
}
