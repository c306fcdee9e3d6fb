/*
 * Keeps one extra-info row per item, holding JSON content and a description. It can also read the
 * GAZ_EK_BILGI section back out of that JSON.
 */
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using Newtonsoft.Json;
using System.Linq;
using System.Linq.Expressions;
 

namespace OBREVIK
{
    public class BLL_MMX_ITEMS_EXTRA:BllBaseAbstract<MELVEREX.Model.MMX_ITEMS_EXTRA>
    {
        public MELVEREX.Model.MMX_ITEMS_EXTRA EkleGuncelle(int itemID,string ekBilgiler,string itemDescr)
        {
            // Only the first row found for the item is used. Any other rows for it are neither
            // updated nor removed.
            var ekBilgi = new BLL_MMX_ITEMS_EXTRA().GetAll(a => a.ITEMREF == itemID).FirstOrDefault();
            if(ekBilgi == null)
            {
                ekBilgi = new MMX_ITEMS_EXTRA();
                ekBilgi.ITEMREF = itemID;
                ekBilgi.ITEM_CONTENT_JSON = ekBilgiler;
                ekBilgi.ITEM_DESCR = itemDescr;

                new BLL_MMX_ITEMS_EXTRA().Add(ekBilgi);
            }
            else
            {
                ekBilgi.ITEM_CONTENT_JSON = ekBilgiler;
                ekBilgi.ITEM_DESCR = itemDescr;

                new BLL_MMX_ITEMS_EXTRA().Update(ekBilgi);
            }
            return ekBilgi;
        }

    
        /// <summary>
        /// An item with no row gives an empty GAZ_EK_BILGI. Otherwise the value comes from the
        /// stored JSON and is null if the JSON has no such section.
        /// </summary>
        public GAZ_EK_BILGI AdrBilgileri(int stokID)
        {
            GAZ_EK_BILGI ekBilgi = new GAZ_EK_BILGI();
            MMX_ITEMS_EXTRA entEkBilgi = new BLL_MMX_ITEMS_EXTRA().GetAll(a => a.ITEMREF == stokID).FirstOrDefault();

            if(entEkBilgi != null)
            {
                // Malformed JSON throws here, because nothing catches the error.
                ekBilgi = (JsonConvert.DeserializeObject<ENT_ITEMS_EK>(entEkBilgi.ITEM_CONTENT_JSON)).GAZ_EK_BILGI;
            }

            return ekBilgi;
        }

    }
}
