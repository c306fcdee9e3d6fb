/*
 * Writes a list of currency rows back to the database in one bulk update, using the
 * EntityFramework.Utilities batch helper instead of saving each row.
 */
using MELVEREX;
using MELVEREX.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_CURRENCYTYPE : BllBaseAbstract<MELVEREX.Model.MMX_CURRENCY_TYPE>
    {
        public void KurBilgileriGuncelle(List<MELVEREX.Model.MMX_CURRENCY_TYPE> kurListesi)
        {
            var dbModel = new A_MODEL(BaseRepository.conStr);

            // Only the forex buy and sell, cash buy and sell, and active columns are written.
            // Every other column of each listed row keeps its stored value.
            EntityFramework.Utilities.EFBatchOperation
               .For(dbModel, dbModel.MMX_CURRENCY_TYPE)
               .UpdateAll(kurListesi,
                           x => x.ColumnsToUpdate(c => c.DovizAlisForex, c => c.DovizSatisForex, c => c.EfektifAlis, c => c.EfektifSatis, c => c.Aktif));
        }
    }
}
