/*
 * Holds item, item-unit and price-list rows, each type split into a NON_INTEGRATION list and an
 * UPDATED list; all are plain settable List properties with no logic of their own.
 */
namespace OBVOTIX.Entities.Logo
{
    using System;
    using System.Collections.Generic;

    // Servisin /Malzeme/StokKartlari cevabı: aktarılacak ve güncellenecek malzeme, birim ve fiyat listeleri.
    public partial class SP_ALL_ITEMS_LIST_FOR_INTEGRATION
    {
        public List<SP_LG_ITEMS_Result> SP_ITEMS_LIST_NON_INTEGRATION { get; set; }
        public List<SP_LG_ITEMS_Result> SP_ITEMS_LIST_UPDATED { get; set; }
        public List<SP_LG_ITMUNITA_Result> SP_ITMUNITA_LIST_NON_INTEGRATION { get; set; }
        public List<SP_LG_ITMUNITA_Result> SP_ITMUNITA_LIST_UPDATED { get; set; }
        public List<SP_LG_PRCLIST_Result> SP_PRC_LIST_NON_INTEGRATION { get; set; }
        public List<SP_LG_PRCLIST_Result> SP_PRC_LIST_UPDATED { get; set; }
    }
}
