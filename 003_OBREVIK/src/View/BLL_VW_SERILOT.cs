/*
 * Searches VW_001_01_SERILOT rows by text, ITEMREF and SLTYPE, and each filter is optional.
 */
using MELVEREX.Model;
using System;
using System.Data.Common;
using System.Linq;
using System.Collections.Generic;
using EntityFramework.Utilities;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using EntityFrameworkExtras.EF6;

namespace OBREVIK.View
{
    public class BLL_VW_SERILOT : BllBaseAbstract<VW_001_01_SERILOT>
    {
        public List<VW_001_01_SERILOT> Getir(string aranan, int urunID, int slType)
        {
            // Both sides are lowered, so aranan matches CODE or URUN_ADI as a case-insensitive
            // substring. An empty aranan, or a negative urunID or slType, turns that filter off.
            return GetAll(a => 
              (aranan == String.Empty ? true : (a.CODE.ToLower().Contains(aranan.ToLower()) || a.URUN_ADI.ToLower().Contains(aranan.ToLower()))) &&
              (urunID < 0 ? true : a.ITEMREF == urunID) &&
              (slType < 0 ? true : a.SLTYPE == slType)
            ).ToList();
        }
    }
}
