/*
 * Fetches rows of the VW_001_URUN_KATEGORI view for a single KATEGORI_ID.
 */
using OBREVIK.Base;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    #region VW_001_URUN_KATEGORI 

    public class BLL_VW_URUN_KATEGORI : BllBaseAbstract<VW_001_URUN_KATEGORI>
    {
        /// <summary>
        /// Matches on exact equality and returns an empty list when there are no rows.
        /// </summary>
        public List<VW_001_URUN_KATEGORI> UrunKategoriListesiKategoriID(int kategoriID) {
            return GetAll(a => a.KATEGORI_ID == kategoriID).ToList();
        } 
    }

    #endregion
}
