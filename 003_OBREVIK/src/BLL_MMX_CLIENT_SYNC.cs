/*
 * Marks client sync records as not yet synchronised to the database for one sync type and one or
 * more source references. Both overloads load the matching MMX_CLIENT_SYNC rows through a fresh
 * A_MODEL context and clear IS_DB_SYNC on each row. Each row is then saved with its own Update
 * call on a new BLL_MMX_CLIENT_SYNC instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using MELVEREX;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using System.Data.SqlClient;
using System.Data;
using MELVEREX.Enums;

namespace OBREVIK
{
    public class BLL_MMX_CLIENT_SYNC : BllBaseAbstract<MMX_CLIENT_SYNC>
    {

        public void ClientSyncUpdateAll(int syncTypeID, int kaynakRef)
        {
            var BLL_A_MODEL = new A_MODEL(BaseRepository.conStr);

            var syncs = BLL_A_MODEL.MMX_CLIENT_SYNC.Where(a => a.SYNC_TYPE_ID == syncTypeID && a.SOURCE_REF == kaynakRef).ToList();
            for (int i = 0; i < syncs.Count; i++)
            {

                var bllObj = new BLL_MMX_CLIENT_SYNC();
                syncs[i].IS_DB_SYNC = false;
                bllObj.Update(syncs[i]);
            }
        }


        public void ClientSyncUpdateAll(int syncTypeID, List<int> kaynakRefList)
        {
            var BLL_A_MODEL = new A_MODEL(BaseRepository.conStr);

            // An empty kaynakRefList matches no rows, so nothing is updated.
            var syncs = BLL_A_MODEL.MMX_CLIENT_SYNC.Where(a => a.SYNC_TYPE_ID == syncTypeID && kaynakRefList.Contains(a.SOURCE_REF.Value)).ToList();
            for (int i = 0; i < syncs.Count; i++)
            {

                var bllObj = new BLL_MMX_CLIENT_SYNC();
                syncs[i].IS_DB_SYNC = false;
                bllObj.Update(syncs[i]);
            }
        }
    }
}
