/*
 * Both private helpers fetch the matching record with the highest LOGICALREF, or a new empty
 * entity when nothing matches, so callers get no null.
 */
using MELVEREX.Model;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Net.WebSockets;

namespace OBREVIK
{
    public partial class BLL_STFICHE : BllBaseAbstract<LG_001_01_STFICHE>
    {
        private LG_001_01_STFICHE GetLastFiche(string ficheNo)
        {
            // All records sharing the fiche number are loaded and sorted ascending, so
            // LastOrDefault picks the largest ref; refs 5, 9, 7 yield 9.
            var last = new BLL_STFICHE().GetAll(a => a.FICHENO == ficheNo).OrderBy(a => a.LOGICALREF).LastOrDefault() ?? new LG_001_01_STFICHE();

            return last;
        }

        private LG_001_01_STLINE GetParentLineRef(int stficheref, int stockref)
        {
            // Both the fiche ref and stock ref must match.
            var lastLine = new BLL_STLINE().GetAll(a => a.STFICHEREF == stficheref && a.STOCKREF == stockref).OrderBy(a=> a.LOGICALREF).LastOrDefault() ?? new LG_001_01_STLINE();
            return lastLine;
        }
    }
}
