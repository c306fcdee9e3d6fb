/*
 * Builds a code string from the highest LOGICALREF of an accounting table, with a prefix chosen by
 * the record kind.
 */
using OBREVIK;
using MELVEREX.Model;
using System.Linq;
using System.Linq.Expressions;

namespace OBREVIK
{
    public  class BLL_ORTAK
    {
        /// <summary>
        /// Muhasebe Sisteminden Veri Almak İçin Doğru Kodu Almamızı Sağlar.
        /// </summary>
        public string KodOlustur(short islemTuru) // 1 -> cari, 2 -> stok, 3 -> fiyat
        {
            string sonuc = "";
            // Starting at 1 means an empty table still gives a code, for example ZM_1.
            int lastLogicalRef = 1;
            A_MODEL ctx = new A_MODEL(MELVEREX.BaseRepository.conStr);

            // The current highest reference is used as it is, without adding one. For example, a
            // top LOGICALREF of 57 gives ZM_57.
            if (islemTuru==1) //ZM_
            {
                var cariLogicalRef = ctx.LG_001_CLCARD.OrderByDescending(a => a.LOGICALREF).FirstOrDefault();

                if(cariLogicalRef!=null)
                {
                    lastLogicalRef = cariLogicalRef.LOGICALREF;
                }

                sonuc ="ZM_" + lastLogicalRef.ToString();
            }
            else if(islemTuru == 2) //ZS_
            {
                var itemLogicalRef = ctx.LG_001_ITEMS.OrderByDescending(a => a.LOGICALREF).FirstOrDefault();

                if (itemLogicalRef != null)
                {
                    lastLogicalRef = itemLogicalRef.LOGICALREF;
                }

                sonuc = "ZS_" + lastLogicalRef.ToString();
            }
            else if(islemTuru == 3) //ZF_
            {
                var fiyatLogicalRef = ctx.LG_001_PRCLIST.OrderByDescending(a => a.LOGICALREF).FirstOrDefault();

                if (fiyatLogicalRef != null)
                {
                    lastLogicalRef = fiyatLogicalRef.LOGICALREF;
                }

                sonuc = "ZF_" + lastLogicalRef.ToString();
            }

            // Any islemTuru other than 1, 2 or 3 returns an empty string.
            return sonuc;
        }


    }
}
