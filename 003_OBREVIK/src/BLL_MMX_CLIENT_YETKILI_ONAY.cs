using MELVEREX;
using MELVEREX.Model;
using System;
using System.Linq;

namespace OBREVIK
{
   public class BLL_MMX_CLIENT_YETKILI_ONAY:BllBaseAbstract<MMX_CLIENT_YETKILI_ONAY>
    {

       /// <param name="yetkiliID">Yetkili ID sidr</param>
       /// <param name="kaynakRef">İşlem Turu 6 ise sözleşme ID, işlem Turu 10 ise tam fiş ref</param>
       /// <param name="islemTuru">6 Sözleşme Yetkisi  10 Tam Fiş Yetkisi</param>
       /// <param name="clientId">İşlemi Yapan Client id</param>
       /// <returns>1 başarılı
       ///  2 aktif ediilen yetki var
       /// </returns>
       public int Ekle(int yetkiliID,int kaynakRef,short islemTuru,int clientId,short yetkiDurumu,string aciklama)
        {
            int dondurulecekDeger = 1;

            // A row counts as an existing grant only if all five fields match, status included.
            // The same grant with a different yetkiDurumu is inserted as a new row.
            MMX_CLIENT_YETKILI_ONAY yetki = new BLL_MMX_CLIENT_YETKILI_ONAY().GetAll(a => a.ISLEM_TURU == islemTuru && a.KAYNAK_REF == kaynakRef && a.MMX_CLIENT_ID_YETKILI == yetkiliID&&a.ISLEM_YAPAN_CLIENT_ID==clientId&&a.YETKI_DURUMU==yetkiDurumu).FirstOrDefault();

            if (yetki==null)
            {
                yetki = new MMX_CLIENT_YETKILI_ONAY();
                yetki.ISLEM_TARIHI = DateTime.Now;
                yetki.ISLEM_TURU = islemTuru;
                yetki.KAYNAK_REF = kaynakRef;
                yetki.MMX_CLIENT_ID_YETKILI = yetkiliID;
                yetki.YETKI_DURUMU = yetkiDurumu;
                yetki.ISLEM_YAPAN_CLIENT_ID = clientId;
                yetki.ACIKLAMA = aciklama;
                new BLL_MMX_CLIENT_YETKILI_ONAY().Add(yetki);
            }
            else
            {
                // When a match exists, nothing is written and the stored ACIKLAMA is kept. The
                // caller gets 2 instead of 1.
                dondurulecekDeger = 2;
            }
          
            return dondurulecekDeger;
        }
    }
}
