/*
 * Approves an order: it looks the order up by LOGICALREF, sets SPECODE to "ONAYLI", stores the two
 * given strings in GENEXP4 and GENEXP5, and saves it.
 */
using System.Data.SqlTypes;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using EntityFrameworkExtras.EF6;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_ORFICHE : BllBaseAbstract<LG_001_01_ORFICHE>
    {

        public LG_001_01_ORFICHE SiparisKontrol(int siparisID, string genexp4,string genexp5)
        {
            var siparis = GetAll(a => a.LOGICALREF == siparisID).FirstOrDefault();
            if (siparis != null)
            {
                siparis.SPECODE = "ONAYLI";
                siparis.GENEXP4 = genexp4;
                siparis.GENEXP5 = genexp5;
                Update(siparis);
            }

            // Returns the updated order, or null when no order has that ID, in which case nothing
            // is written.
            return siparis;
        }
    }
}
