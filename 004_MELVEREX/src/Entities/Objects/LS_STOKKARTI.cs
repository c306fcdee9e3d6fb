/*
 * Bundles one LG_001_ITEMS record, its MMX_ITEMS_EXTRA record and lists of unit, price and barcode
 * rows under a string reference.
 */
using MELVEREX.Model;
using System.Collections.Generic;

namespace MELVEREX.Entities.Objects
{
    public class LS_STOKKARTI
    {
        public string KAYNAK_REF { get; set; }

        public LG_001_ITEMS STOK_KARTI { get; set; }

        public MMX_ITEMS_EXTRA EK_BILGI { get; set; }

        /// <summary>
        /// Every list here starts null, so callers must assign it before adding to it or iterating
        /// it.
        /// </summary>
        public List<LG_001_ITMUNITA> STOK_KARTI_BIRIMLERI { get; set; }

        public List<LG_001_PRCLIST> STOK_KARTI_FIYATLARI { get; set; }

        public List<LG_001_UNITBARCODE> STOK_KARTI_BARKOD_LISTESI { get; set; }
    }
}
