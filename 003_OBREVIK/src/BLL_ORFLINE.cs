/*
 * Adds shipped quantities onto the SHIPPEDAMOUNT of order lines. One line can be saved through the
 * base Update, or many lines at once through an EFUtilities batch update that writes only that
 * column.
 */
using System.Data.SqlTypes;
using MELVEREX;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using System;
using EntityFramework.Utilities;
using EntityFrameworkExtras.EF6;
using System.Data.Entity;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MELVEREX.Enums;

namespace OBREVIK
{
    public class BLL_ORFLINE : BllBaseAbstract<LG_001_01_ORFLINE>
    {
        public void SiparisDetayTopluSevkMiktariGuncelle(List<LS_SiparisDetay> siparisDetaylari)
        {
            var context = new A_MODEL(BaseRepository.conStr);
            var siparisDetayIDList = siparisDetaylari.Select(a => a.LOGICALREF).ToList();
            var siparisDetayListesi = new BLL_ORFLINE().GetAll(a => siparisDetayIDList.Contains(a.LOGICALREF)).ToList();
            foreach (var item in siparisDetayListesi)
            {
                // If siparisDetaylari lists the same LOGICALREF twice, only the first entry's
                // AMOUNT is added. Lines not found in the database are skipped.
                var temp = siparisDetaylari.Where(a => a.LOGICALREF == item.LOGICALREF).FirstOrDefault(); 
                if (temp != null)
                {
                    item.SHIPPEDAMOUNT = item.SHIPPEDAMOUNT + temp.AMOUNT;
                }
            }
            
            // The lines were loaded by a separate BLL_ORFLINE, and the batch runs on the new
            // context and writes only SHIPPEDAMOUNT; for example, 5 already shipped plus an AMOUNT
            // of 3 stores 8.
            EFBatchOperation.For(context, context.LG_001_01_ORFLINE).UpdateAll(siparisDetayListesi, x => x.ColumnsToUpdate(c => c.SHIPPEDAMOUNT));
        }

        public void SiparisDetaySevkMiktariGuncelle(int siparisDetayID, double miktar)
        {
            var siparis = new BLL_ORFLINE().GetAll(a => a.LOGICALREF == siparisDetayID).FirstOrDefault();
            if (siparis != null)
            {
                // Adds miktar to the current amount, so 10 plus 2.5 gives 12.5. If no line has
                // that ID, nothing is written.
                siparis.SHIPPEDAMOUNT = siparis.SHIPPEDAMOUNT + miktar;
                new BLL_ORFLINE().Update(siparis);
            }
        }
    }
}
