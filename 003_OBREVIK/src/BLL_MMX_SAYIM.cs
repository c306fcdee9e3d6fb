/*
 * Deletes stock count records for one stock in a single batch statement against a new A_MODEL
 * context.
 */
using EntityFramework.Utilities;
using MELVEREX;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using Newtonsoft.Json;
using System.Data;
using System.IO.Compression;
using System.Linq;

namespace OBREVIK
{
    public class BLL_MMX_SAYIM : BllBaseAbstract<MMX_001_SAYIM>
    {
        public int sayimSil(int stockRef)
        {
            A_MODEL db = new A_MODEL(BaseRepository.conStr);
          // Rows already synced (IS_SYNC true) are kept. The int returned comes from the batch
          // Delete.
          return  EFBatchOperation.For(db, db.MMX_001_SAYIM).Where(a => a.STOCKREF == stockRef && a.IS_SYNC==false).Delete();

        }
    }
}
