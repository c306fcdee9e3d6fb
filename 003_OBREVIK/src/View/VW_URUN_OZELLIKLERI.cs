/*
 * Loads product characteristic rows for a set of products with raw SQL. It then groups them into
 * one UrunOzellikEnt per product and characteristic, and each group keeps its detail rows.
 */
using OBREVIK.Base;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    #region VW_001_URUN_OZELLIKLERI 

    public class BLL_VW_URUN_OZELLIKLERI : BllBaseAbstract<VW_001_URUN_OZELLIKLERI>
    {
        public List<UrunOzellikEnt> UrunOzellikleri(List<int> urunIDList) {
            A_MODEL dbMODEL = new A_MODEL(MELVEREX.BaseRepository.conStr);
            // The view name is built from firmaConfig.FirmaNo, and the IDs are joined into the IN
            // list, so [4,9] gives "ITEMREF in (4,9)".
            var urunOzellikleri = dbMODEL.Database.SqlQuery<VW_001_URUN_OZELLIKLERI>("select * from VW_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_URUN_OZELLIKLERI where ITEMREF in (" + string.Join(",", urunIDList) + ")").ToList();
            // The group key is ITEMREF, STOK_ADI, CHARCODEREF and OZELLIK_ADI. Calling .Value on
            // ITEMREF or CHARCODEREF throws when the column is null.
            return urunOzellikleri.GroupBy(c => new { ITEMREF = c.ITEMREF, STOK_ADI = c.STOK_ADI, CHARCODEREF = c.CHARCODEREF, OZELLIK_ADI = c.OZELLIK_ADI }).Select(gcs => new UrunOzellikEnt()
            {
                UrunID = gcs.Key.ITEMREF.Value,
                UrunAdi = gcs.Key.STOK_ADI,
                OzellikAdi = gcs.Key.OZELLIK_ADI,
                OzellikID = gcs.Key.CHARCODEREF.Value,
                OzellikDetaylari = gcs.ToList()
            }).ToList();
        }
    }
    /// <summary>
    /// This type inherits the view's columns, but the grouping fills only the properties declared
    /// here.
    /// </summary>
    public class UrunOzellikEnt : VW_001_URUN_OZELLIKLERI
    {
        public int UrunID { get; set; }
        public string UrunAdi { get; set; }
        public string OzellikAdi { get; set; }
        public int OzellikID { get; set; }
        public List<VW_001_URUN_OZELLIKLERI> OzellikDetaylari { get; set; }
        public Guid ClientID { get; set; } = new Guid("00000000-0000-0000-0000-000000000000");
        public Guid ParentClientID { get; set; } = new Guid("00000000-0000-0000-0000-000000000000");
    }

    #endregion
}
