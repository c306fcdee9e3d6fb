/*
 * Copies incoming order fiches and their detail lines into temporary header and detail tables,
 * then lets callers list, fetch, re-status and delete those temporary headers. TempBelgeKaydet
 * turns each source object into its temp entity with a JSON round-trip and saves the header first.
 * It then stamps each detail's ORDFICHEREF with the header's LOGICALREF as it stands after Add,
 * and reports source ids as added or not added. TeklifSil uses that same reference to find the
 * detail rows to remove once the header is gone.
 */
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace OBREVIK
{
    public class BLL_MMX_BELGE_TEMP : BllBaseAbstract<MMX_001_01_BELGE_TEMP>
    {
        public BelgeKayitSonuc TempBelgeKaydet(List<_ORDERFICHE_WITH_DETAILS> eklenecekTeklifler)
        {
            BelgeKayitSonuc retVal = new BelgeKayitSonuc();

            List<int> eklenenKayitlar = new List<int>();
            List<int> eklenemeyenKayitlar = new List<int>();
            foreach (var teklif in eklenecekTeklifler)
            {
                try
                {
                    // Serializing and then deserializing copies each property whose name matches
                    // into the temp entity, and properties found on only one side are ignored, so
                    // the two shapes need not be identical.
                    var teklifKaydet = JsonConvert.DeserializeObject<MMX_001_01_BELGE_TEMP>(JsonConvert.SerializeObject(teklif.ORDER_FICHE));
                    teklifKaydet.STATUS = (short)1;
                    // A null workflow status is stored as -1. If ORDER_FICHE is not an
                    // LG_001_01_ORFICHE, the cast throws and the catch below records the offer as
                    // failed.
                    teklifKaydet.WFSTATUS = ((LG_001_01_ORFICHE)teklif.ORDER_FICHE).WFSTATUS == null ? -1 : ((LG_001_01_ORFICHE)teklif.ORDER_FICHE).WFSTATUS.Value;
                    if (new BLL_MMX_BELGE_TEMP().Add(teklifKaydet))
                    {
                        foreach (var td in teklif.ORDER_DETAILS)
                        {
                            var teklifDetAktar = JsonConvert.DeserializeObject<MMX_001_01_BELGE_DETAY_TEMP>(JsonConvert.SerializeObject(td));
                            teklifDetAktar.ORDFICHEREF = teklifKaydet.LOGICALREF;
                            new BLL_MMX_BELGE_DETAY_TEMP().Add(teklifDetAktar);
                        }
                        eklenenKayitlar.Add(teklif.ORDER_FICHE.PK_ID);
                    }
                    else
                    {
                        // The converted header's PK_ID is recorded here, or -1 when it has none.
                        eklenemeyenKayitlar.Add(teklifKaydet.PK_ID == null ? -1 : teklifKaydet.PK_ID.Value);
                    }
                }
                catch
                {
                    // Any exception during conversion or saving lists the source PK_ID as failed,
                    // and the loop goes on with the next offer.
                    eklenemeyenKayitlar.Add(teklif.ORDER_FICHE.PK_ID);
                }
            }
            retVal.EklenemeyenKayitlar = eklenemeyenKayitlar;
            retVal.EklenenKayitlar = eklenenKayitlar;
            // This method never fills the already-existing list, so it is always returned empty.
            retVal.VarOlanKayıtlar = new List<int>();
            return retVal;
        }
        public List<MMX_001_01_BELGE_TEMP> Listele(List<short> statusIdList)
        {
            // Returns headers whose STATUS is in the list, so an empty list yields no rows.
            return GetAll(a => statusIdList.Contains(a.STATUS.Value)).ToList();
        }
        public void TeklifDurumGuncelle(int teklifID, short status, short wfStatus)
        {
            // If no header has this reference, nothing is updated and no error is raised.
            var teklif = GetAll(a => a.LOGICALREF == teklifID).FirstOrDefault();
            if (teklif != null)
            {
                teklif.STATUS = status;
                teklif.WFSTATUS = wfStatus;
                this.Update(teklif);
            }
        }

        public void TeklifSil(int teklifID)
        {
            // The header is deleted through a stub that carries only LOGICALREF. Detail rows are
            // removed only when that Delete returns true.
            if (this.Delete(new MMX_001_01_BELGE_TEMP { LOGICALREF = teklifID }))
            {
                foreach (var d in new BLL_MMX_BELGE_DETAY_TEMP().GetAll(a => a.ORDFICHEREF == teklifID).ToList())
                {
                    new BLL_MMX_BELGE_DETAY_TEMP().Delete(d);
                }
            }
        }
                
        public MMX_001_01_BELGE_TEMP GetirID(int id)
        {
            return GetAll(a => a.LOGICALREF == id).FirstOrDefault();
        }
    }
}
