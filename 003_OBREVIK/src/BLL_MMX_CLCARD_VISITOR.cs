/*
 * Provides ID-based lookups for customer visit forms and their details, statuses and template
 * titles, each built on a GetAll filter of BllBaseAbstract.
 */
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    /// <summary>
    /// clcard_visitor_detail
    /// </summary>
    public class BLL_CLCARD_VISITOR_DETAIL : BllBaseAbstract<MMX_CLCARD_VISITOR_DETAIL>
    {
        /// <summary>
        /// Builds a fresh BLL_CLCARD_VISITOR_DETAIL instead of using this one, and returns every
        /// detail whose CLCARD_VISITOR_ID matches, or an empty list if there are none.
        /// </summary>
        public List<MMX_CLCARD_VISITOR_DETAIL> ZiyaretDetayGetirZiyaretID(int ziyaretID)
        {
            return new BLL_CLCARD_VISITOR_DETAIL().GetAll(a => a.CLCARD_VISITOR_ID == ziyaretID).ToList();
        }
    }
    /// <summary>
    /// Müşteri ziyaret formu
    /// </summary>
    public class BLL_CLCARD_VISITOR : BllBaseAbstract<MMX_CLCARD_VISITOR>
    {
        public List<MMX_CLCARD_VISITOR> TalepSorgula(string vkn, int talepID)
        {
            // Both conditions must hold, so a record with the right ID but a different SPEC_FIELD1
            // is not returned and the list comes back empty.
            return new BLL_CLCARD_VISITOR().GetAll(a => a.ID == talepID && a.SPEC_FIELD1 == vkn).ToList();
        }
        ///3-UYGULAMALAR
        public List<MMX_VISIT_TEMP_TITLE> Uygulamalar(int uygulamaID)
        {
            // Queries the template title table through its own BLL, so the result is a list even
            // though it is filtered by a single ID.
            return new BLL_MMX_VISIT_TEMP_TITLE().GetAll(a => a.ID == uygulamaID).ToList();
        }
        ///4- Ziyaret Durumlasr LİSTESİ
        public List<MMX_CLCARD_VISITOR_STATUS> DurumGetir(int durumID)
        {
            // Reads the status table through BLL_CLCARD_VISITOR_STATUS and returns the matches as
            // a list, empty when the ID is unknown.
            return new BLL_CLCARD_VISITOR_STATUS().GetAll(a => a.ID == durumID).ToList();
        }
    }
}
