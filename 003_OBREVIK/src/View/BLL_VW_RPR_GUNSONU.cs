/*
 * Builds per-ISLEM_TIPI totals of ISLEM_TUTARI for one SATIS_ELEMAN_ID from VW_001_RPR_GUNSONU
 * rows whose HAREKET_TARIHI is on or after a start date, with no upper bound.
 */
using MELVEREX.Model;
using System;
using System.Data.Common;
using System.Linq;
using System.Collections.Generic;
using EntityFramework.Utilities;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using EntityFrameworkExtras.EF6;

namespace OBREVIK.View
{
    public class BLL_VW_RPR_GUNSONU : BllBaseAbstract<VW_001_RPR_GUNSONU>
    {
        public List<VW_001_RPR_GUNSONU> SatisElemaniGunsonuListesi(DateTime tarih1,int satisElemanID)
        {
            // ToList loads the rows before GroupBy, so grouping and summing run in memory. Rows of
            // type X with 10 and 5 and type Y with 7 give two rows: X with 15 and Y with 7.
            return new BLL_VW_RPR_GUNSONU().GetAll(a => a.SATIS_ELEMAN_ID == satisElemanID && a.HAREKET_TARIHI >= tarih1).ToList().GroupBy(c => new
            {
                c.ISLEM_TIPI,
                c.SATIS_ELEMAN_ID,
                c.SATIS_ELEMEAN_KODU,
                c.SATIS_ELEMAN_ADI
            }).Select(gcs => new VW_001_RPR_GUNSONU
            {
                ISLEM_TIPI = gcs.Key.ISLEM_TIPI,
                SATIS_ELEMAN_ID = gcs.Key.SATIS_ELEMAN_ID,
                SATIS_ELEMEAN_KODU = gcs.Key.SATIS_ELEMEAN_KODU,
                SATIS_ELEMAN_ADI = gcs.Key.SATIS_ELEMAN_ADI,
                ISLEM_TUTARI = gcs.Sum(b => b.ISLEM_TUTARI.Value)
            }).ToList();
        }
    }
}
