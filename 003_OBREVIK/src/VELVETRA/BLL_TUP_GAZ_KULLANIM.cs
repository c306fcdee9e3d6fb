/*
 * Copies each stored-procedure result row into a gas-usage entity and saves it. Rows whose ID is
 * -1 are inserted; any other ID updates the existing row and then calls client sync for that row.
 * The result always comes back with Sonuc = 1.
 */
using MELVEREX.Entities;
using MELVEREX.Model;
using System.Collections.Generic;

namespace OBREVIK.VELVETRA
{
    public class BLL_TUP_GAZ_KULLANIM : BllBaseAbstract<ZEN_TUP_GAZ_KULLANIM>
    {
        public IslemSonucu EkleGuncelle(List<ZEN_SP_TUP_GAZ_KULLANIM_Result> eklenecekGuncellenecekTupGazKullanimlariSp)
        {
            IslemSonucu sonuc = new IslemSonucu();
            sonuc.Sonuc = 1;

            foreach (ZEN_SP_TUP_GAZ_KULLANIM_Result item in eklenecekGuncellenecekTupGazKullanimlariSp)
            {
                ZEN_TUP_GAZ_KULLANIM gaz = new ZEN_TUP_GAZ_KULLANIM();
                gaz.ID = item.ID;
                gaz.GAZ_BIRIM_SET_ID = item.GAZ_BIRIM_SET_ID;
                gaz.KULLANIM_MIKTARI = item.KULLANIM_MIKTARI;
                gaz.TUP_BIRIM_SET_ID = item.TUP_BIRIM_SET_ID;
                gaz.ANA_BIRIM_DEGER_CF2 = item.GAZ_DONUSUM2;
                gaz.BIRIM_DEGER_CF1 = item.GAZ_DONUSUM1;
                gaz.LOGO_CARPANI_KULLAN = item.LOGO_CARPANI_KULLAN;
                gaz.SIRA = item.SIRA;
                gaz.ADR_AKTIF = item.ADR_AKTIF;

                // An ID of -1 marks a new row. Only the inserted entity is put in SonucJSON, so
                // after a mixed batch it holds the last row that was added.
                if (gaz.ID == -1)
                {
                    new BLL_TUP_GAZ_KULLANIM().Add(gaz);
                    sonuc.SonucJSON = gaz;

                }
                else
                {
                    new BLL_TUP_GAZ_KULLANIM().Update(gaz);
                    // Client sync runs only for updated rows, not for inserted ones, and it uses
                    // the row's ID cast to int.
                    new BLL_MMX_CLIENT_SYNC().ClientSyncUpdateAll((int)BSENUMS.BSENUMS.MMX_CLIENT_SYNC_TABLES.ZEN_TUP_GAZ_KULLANIM, (int)gaz.ID);
                }
            }


            return sonuc;
        }
    }
}
