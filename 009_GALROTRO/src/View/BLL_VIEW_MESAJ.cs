/*
 * Reads the messages between two parties in both directions, newest first, one page at a time.
 */
using System.Collections.Generic;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_MESAJ : BllBaseAbstract<VW_MESAJ>
    {
        /// <summary>
        /// Each instance holds one context, which every call on that instance reuses.
        /// </summary>
        private readonly JalmevexLisansEntities context = new Repository(new JalmevexLisansEntities(BaseRepository.conStr)).GetContext();

        public List<VW_MESAJ> MesajGetir(int kaynakID, int hedefID, int start, int end)
        {
            // Rows match either direction between the two IDs. end is a row count, not an index:
            // with start 20 and end 10, rows 21 to 30 are returned by descending ID.
            return context.VW_MESAJ.Where(a => (a.KAYNAK_ID == kaynakID && a.HEDEF_ID == hedefID) || (a.KAYNAK_ID == hedefID && a.HEDEF_ID == kaynakID))
                    .OrderByDescending(a => a.ID)
                    .Skip(start)
                    .Take(end)
                    .ToList();
        }
    }
}
