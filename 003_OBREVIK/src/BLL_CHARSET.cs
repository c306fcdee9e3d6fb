/*
 * Reads LG_001_CHARSET records: one by LOGICALREF (null when absent), or a list whose NAME
 * contains the search text ignoring case, or all when it is empty.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    public class BLL_CHARSET : BllBaseAbstract<LG_001_CHARSET>
    {
        public LG_001_CHARSET GetirID(int id)
        {
            return GetAll(a => a.LOGICALREF == id).FirstOrDefault();
        }

        public List<LG_001_CHARSET> OzellikSetiListele(string aranan)
        {
            return GetAll(a => aranan == string.Empty ? true : a.NAME.ToLower().Contains(aranan.ToLower())).ToList();
        }
    }
}
