/*
 * Loads rows of the VW_001_01_STOK_KARTI_MALIYET view whose LOGICALREF is in a given list.
 */
using OBREVIK.Base;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    #region VW_001_01_STOK_KARTI_MALIYET 

    public class BLL_VW_STOKKARTI_MAALIYET : BllBaseAbstract<VW_001_01_STOK_KARTI_MALIYET>
    {
        /// <summary>
        /// An empty ID list matches no rows and returns an empty list.
        /// </summary>
        public List<VW_001_01_STOK_KARTI_MALIYET> MaliyetListesiUrunBirimID(List<int> urunBirimIDListesi)
        {
            return GetAll(a => urunBirimIDListesi.Contains(a.LOGICALREF)).ToList();
        }
    }

    #endregion
}
