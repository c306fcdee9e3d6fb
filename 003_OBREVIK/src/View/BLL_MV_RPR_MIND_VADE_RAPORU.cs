/*
 * Builds a raw SQL query against a company- and period-specific MIND_VADE_RAPORU view and maps the
 * rows to MV_RPR_001_01_MIND_VADE_RAPORU. An optional search term and an optional
 * Musteri_Temsilcisi value each add a parameterized condition. The conditions are joined with
 * "and" into one WHERE clause.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_MV_RPR_MIND_VADE_RAPORU : BllBaseAbstract<MV_RPR_001_01_MIND_VADE_RAPORU>
    {
        public List<MV_RPR_001_01_MIND_VADE_RAPORU> VadeRaporlari(string aranan, string specode2)
        {
            string whText = "";

            var whList = new List<string>();
            var parametreler = new List<object>();

            if (aranan != string.Empty)
            {
                var seciliCari = @"(NAME like '%' + @aranan + '%' or CODE like '%' + @aranan + '%')";
                whList.Add(seciliCari);
                // For a null aranan, the null != string.Empty check passes and the parameter
                // becomes empty, so the pattern becomes '%%'.
                parametreler.Add(new SqlParameter("@aranan", aranan ?? string.Empty));
            }

            if (specode2 != string.Empty)
            {
                var seciliSpecode2 = @"(Musteri_Temsilcisi = @specode2)";
                whList.Add(seciliSpecode2);
                parametreler.Add(new SqlParameter("@specode2", specode2 ?? string.Empty));
            }
                

            // With no conditions, whText stays empty and every row of the view is selected.
            if (whList.Count > 0)
                whText = $@" where {string.Join(" and ", whList)}";

            // The view name is assembled from these two configuration values as
            // MV_RPR_{firmaNo}_{donemNo}_MIND_VADE_RAPORU.
            var firmaNo = BaseRepository.firmaConfig.FirmaNo;
            var donemNo = BaseRepository.firmaConfig.DonemNo;

            using (var model = new A_MODEL(BaseRepository.conStr))
            {
                // ToList runs inside the using block so the rows are read before the context is
                // disposed.
                return model.Database.SqlQuery<MV_RPR_001_01_MIND_VADE_RAPORU>($@"select * from MV_RPR_{firmaNo}_{donemNo}_MIND_VADE_RAPORU{whText}", parametreler.ToArray()).ToList();
            }
        }
    }
}
