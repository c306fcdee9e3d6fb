/*
 * Returns VW_001_SAYILMAYAN_URUNLER rows filtered by a DATE range, an optional text search on NAME
 * or CODE, and an optional WAREHOUSE_NR.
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
    public class BLL_VW_SAYILMAYAN_URUNLER : BllBaseAbstract<VW_001_SAYILMAYAN_URUNLER>
    {
        public List<VW_001_SAYILMAYAN_URUNLER> SayilmayanUrunler(DateTime tarih1, DateTime tarih2, int tersIslem, string aranan, int depoNr)
        {
            var biroku = GetAll().ToList();

            // The inclusive range check is compared with tersIslem == 1. A value of 1 keeps rows
            // between tarih1 and tarih2, and any other value keeps only rows outside that range. A
            // null or empty aranan, or a depoNr of -1, turns that filter off.
            return GetAll(a => (((a.DATE.CompareTo(tarih1) >= 0 && a.DATE.CompareTo(tarih2) <= 0) == (tersIslem == 1 ? true : false)) &&
                                (string.IsNullOrEmpty(aranan) ? true : (a.NAME.Contains(aranan) || a.CODE.Contains(aranan))) &&
                                (depoNr == -1 ? true : a.WAREHOUSE_NR == depoNr)
                           )
            ).ToList();
        }
    }
}
