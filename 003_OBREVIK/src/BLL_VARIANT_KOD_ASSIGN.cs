/*
 * Returns the variant characteristic assignments whose ITEMREF matches the given product ID, as a
 * list that is empty when none match.
 */
using EntityFramework.Utilities;
using MELVEREX;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel.Dispatcher;
using DataTable = System.Data.DataTable;

namespace OBREVIK
{
  public  class BLL_VARIANT_KOD_ASSIGN:BllBaseAbstract<LG_001_VRNTCHARASGN>
    {
        public List<LG_001_VRNTCHARASGN> GetirUrunID(int urunID)
        {
            return this.GetAll(a => a.ITEMREF == urunID).ToList();
        }
    }
}
