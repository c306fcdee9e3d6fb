/*
 * Searches VW_SSS_DETAY rows by answered flag, text and application, and keeps the 100 highest
 * IDs. Rows sharing ID, HIT, KONU, TARIH, CEVAPLANDI and UYGULAMA_ADI are then collapsed into one
 * summary item. The customer variant adds an ANONIM filter. DetayGetirByID returns the ungrouped
 * rows for a single ID.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_SSS_DETAY : BllBaseAbstract<VW_SSS_DETAY>
    {
        public List<VW_SSS_DETAY> KonuListele(string aranan, int uygulamaId, short cevaplanma)
        {
            // A cevaplanma of -1 turns off the answered filter. An empty aranan turns off the text
            // filter, which otherwise matches KONU, DETAY or DOKUMAN case-insensitively through
            // ToUpper. A uygulamaId of zero or less turns off the application filter. The 100-row
            // cap applies before grouping, so fewer than 100 items can come back.
            List<VW_SSS_DETAY> result = new BLL_VIEW_SSS_DETAY().GetAll(a => (cevaplanma == -1 || cevaplanma == a.CEVAPLANDI) && (aranan == string.Empty || (a.KONU.ToUpper().Contains(aranan.ToUpper()) || a.DETAY.ToUpper().Contains(aranan.ToUpper()) || a.DOKUMAN.ToUpper().Contains(aranan.ToUpper()))) && (uygulamaId <= 0 || uygulamaId == a.UYGULAMA_ID)).OrderByDescending(a => a.ID).Take(100).ToList();
            // Grouping keeps one item per distinct key, so three rows with ID 7 and identical key
            // fields become one item. Fields outside the key, such as DETAY and DOKUMAN, are left
            // unset. Enumerable.GroupBy keeps groups in order of first appearance, so the
            // descending ID order survives.
            List<VW_SSS_DETAY> gruplanmisListe = result.GroupBy(c => new { c.ID, c.HIT, c.KONU, c.TARIH, c.CEVAPLANDI, c.UYGULAMA_ADI }).Select(gcs => new VW_SSS_DETAY()
            {
                ID = gcs.Key.ID,
                HIT = gcs.Key.HIT,
                KONU = gcs.Key.KONU,
                TARIH = gcs.Key.TARIH,
                CEVAPLANDI = gcs.Key.CEVAPLANDI,
                UYGULAMA_ADI = gcs.Key.UYGULAMA_ADI
            }).ToList();
            return gruplanmisListe;
        }
        public List<VW_SSS_DETAY> KonuListeleMusteri(string aranan, int uygulamaId, short cevaplanma)
        {
            // Same as KonuListele, except that only rows whose ANONIM is true are considered.
            List<VW_SSS_DETAY> result = new BLL_VIEW_SSS_DETAY().GetAll(a => a.ANONIM == true && (cevaplanma == -1 || cevaplanma == a.CEVAPLANDI) && (aranan == string.Empty || (a.KONU.ToUpper().Contains(aranan.ToUpper()) || a.DETAY.ToUpper().Contains(aranan.ToUpper()) || a.DOKUMAN.ToUpper().Contains(aranan.ToUpper()))) && (uygulamaId <= 0 || uygulamaId == a.UYGULAMA_ID)).OrderByDescending(a => a.ID).Take(100).ToList();
            List<VW_SSS_DETAY> gruplanmisListe = result.GroupBy(c => new { c.ID, c.HIT, c.KONU, c.TARIH, c.CEVAPLANDI, c.UYGULAMA_ADI }).Select(gcs => new VW_SSS_DETAY()
            {
                ID = gcs.Key.ID,
                HIT = gcs.Key.HIT,
                KONU = gcs.Key.KONU,
                TARIH = gcs.Key.TARIH,
                CEVAPLANDI = gcs.Key.CEVAPLANDI,
                UYGULAMA_ADI = gcs.Key.UYGULAMA_ADI
            }).ToList();
            return gruplanmisListe;
        }
        public List<VW_SSS_DETAY> DetayGetirByID(int konuID)
        {
            var context = new JalmevexLisansEntities();
            // Returns every row with this ID rather than a grouped summary, using a
            // JalmevexLisansEntities built with its parameterless constructor.
            List<VW_SSS_DETAY> result = context.Database.SqlQuery<VW_SSS_DETAY>("select * from VW_SSS_DETAY WHERE ID=@ID", new SqlParameter("ID", konuID)).ToList();
            return result;
        }
    }
}
