/*
 * Lists the VW_001_01_SLTRANS rows whose IOCODE, ITEMREF and SLTYPE equal the given values.
 */
using MELVEREX.Model;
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
    public class BLL_VW_SLTRANS : BllBaseAbstract<VW_001_01_SLTRANS>
    {
        public List<VW_001_01_SLTRANS> SeriLotHareketleri(short ioCode,int malzemeID,short slType)
        {
            // All three conditions are required exact matches, and no value turns any of them off.
            return new BLL_VW_SLTRANS().GetAll(a => a.IOCODE == ioCode && a.ITEMREF == malzemeID && a.SLTYPE == slType).ToList();
        }
    }
}
