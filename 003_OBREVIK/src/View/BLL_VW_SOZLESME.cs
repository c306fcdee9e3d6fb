/*
 * Searches VW_001_SOZLESME rows by text in SOZLESME_BASLIK or CARI_UNVAN, with an optional CARI_ID
 * filter.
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
    public class BLL_VW_SOZLESME : BllBaseAbstract<VW_001_SOZLESME>
    {
        public List<VW_001_SOZLESME> SozlesmeAra(string aranan, int cariID)
        {
            // The text test is a case-insensitive substring match. An empty aranan skips the text
            // test, and a cariID of -1 keeps every CARI_ID.
            return new BLL_VW_SOZLESME().GetAll(a =>
               (aranan == "" ? true : (a.SOZLESME_BASLIK.ToLower().Contains(aranan.ToLower()) || a.CARI_UNVAN.ToLower().Contains(aranan.ToLower()))) &&
               (cariID == -1 ? true : a.CARI_ID == cariID)
            ).ToList();
        }
    }
}
