/*
 * Each VW_PLASIYER_HEDEF_DETAY row is copied into a HedefDetaylari together with its material
 * rows. The recursive method then rolls these up level by level into summed entries for each
 * parent target. The combined list is grouped by target into HedefGrup values.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace OBREVIK.View
{
    public class BLL_VIEW_PLASIYER_HEDEF_DETAY : BllBaseAbstract<VW_PLASIYER_HEDEF_DETAY>
    {
        public List<HedefGrup> PlasiyerHedefDetaylari(int plasiyerID)
        {
            var hedefDetay = new BLL_VIEW_PLASIYER_HEDEF_DETAY()
                                                        .GetAll()
                                                        .ToList();

            var hedefDetayIDList = hedefDetay.Select(a => a.ID).ToList();

            var sonuc = new List<HedefDetaylari>();

            // Loads the material rows of all details in one query. Each detail's materials are
            // then picked out in memory by PLASIYER_HEDEF_DETAY_ID.
            var mmxHedefMalzemeler = new BLL_MMX_PLASIYER_HEDEF_DETAY_MALZEME()
                                            .GetAll(a => hedefDetayIDList.Contains(a.PLASIYER_HEDEF_DETAY_ID.Value))
                                            .ToList();

            foreach (var item in hedefDetay)
            {
                // A Json.NET round trip copies the view row's properties into the derived type,
                // which can also hold MalzemeListesi.
                HedefDetaylari jsonDetay = JsonConvert.DeserializeObject<HedefDetaylari>(JsonConvert.SerializeObject(item));

                jsonDetay.MalzemeListesi = mmxHedefMalzemeler.Where(a => a.PLASIYER_HEDEF_DETAY_ID == item.ID).ToList();

                sonuc.Add(jsonDetay);
            }

            sonuc.AddRange(PlasiyerHedefDetaylariRecusive(sonuc));

            // LINQ ordering puts a null PARENT_ID first, and OrderBy is stable. So each group
            // below starts with its lowest-level rows.
            sonuc = sonuc.OrderBy(a => a.PARENT_ID).ToList();

            // Hedef is the first row of each HEDEF_ID and ADI group. Detaylar holds every row of
            // the group, both original and rolled-up.
            var list = sonuc.GroupBy(a => new
                            {
                                a.HEDEF_ID,
                                a.ADI
                            })
            .Select(b => new HedefGrup
            {
                Hedef = b.FirstOrDefault(),
                Detaylar = b.ToList()
            }).ToList();

            return list;
        }

        /// <summary>
        /// Each call handles one level. Rows that share PARENT_ID, MODUL and MODUL_ADI are summed
        /// into one entry for that parent target, and those entries feed the next call. For
        /// example, rows with targets 100 and 50 under parent 5 become one entry with HEDEF_ID 5
        /// and a target of 150; if target 5 has parent 2, the next level produces an entry for
        /// target 2.
        /// </summary>
        public List<HedefDetaylari> PlasiyerHedefDetaylariRecusive(List<HedefDetaylari> plasiyerHedefDetaylari)
        {
            List<HedefDetaylari> listem = new List<HedefDetaylari>();
            
            var hedefDetaylari = plasiyerHedefDetaylari.GroupBy(a => new { a.PARENT_ID, a.MODUL, a.MODUL_ADI })
                                                        .Select(b => new HedefDetaylari
                                                        {
                                                            HEDEFLENEN_TUTAR = b.Sum(c => c.HEDEFLENEN_TUTAR),
                                                            PARENT_ID = b.Key.PARENT_ID,
                                                            MODUL = b.Key.MODUL,
                                                            MODUL_ADI = b.Key.MODUL_ADI,
                                                            MalzemeListesi = b.Select(a => a.MalzemeListesi ?? new List<MMX_PLASIYER_HEDEF_DETAY_MALZEME>()).SelectMany(a => a).AsEnumerable().ToList()
                                                        })
                                                        .ToList();

            foreach (var item in hedefDetaylari)
            {
                // A group without a parent is top-level and produces no entry.
                if (item.PARENT_ID != null)
                {
                    var itemDetay = new HedefDetaylari();

                    // Each group runs its own parent query. The new entry takes the parent's name,
                    // dates and ID, and its PARENT_ID drives the next level.
                    var mmxHedef = new BLL_MMX_PLASIYER_HEDEF().GetAll(a => a.ID == item.PARENT_ID).FirstOrDefault();

                    itemDetay.ADI = mmxHedef.ADI;
                    itemDetay.BITIS_TARIHI = mmxHedef.BITIS_TARIHI;
                    itemDetay.PARENT_ID = mmxHedef.PARENT_ID;
                    itemDetay.BASLANGIC_TARIHI = mmxHedef.BASLANGIC_TARIHI;
                    itemDetay.HEDEFLENEN_TUTAR = item.HEDEFLENEN_TUTAR;
                    itemDetay.HEDEF_ID = mmxHedef.ID;
                    itemDetay.MODUL = item.MODUL;
                    itemDetay.MODUL_ADI = item.MODUL_ADI;
                    // Materials that share ADI, BIRIM_ID and MALZEME_BILGISI are merged and their
                    // HEDEFLENEN_MIKTAR values summed. No other material fields are copied.
                    itemDetay.MalzemeListesi = item.MalzemeListesi.GroupBy(a => new
                            {
                                a.ADI,
                                a.BIRIM_ID,
                                a.MALZEME_BILGISI
                            })
                            .Select(a => new MMX_PLASIYER_HEDEF_DETAY_MALZEME
                            {
                                ADI = a.Key.ADI,
                                BIRIM_ID = a.Key.BIRIM_ID,
                                HEDEFLENEN_MIKTAR = a.Sum(c => c.HEDEFLENEN_MIKTAR),
                                MALZEME_BILGISI = a.Key.MALZEME_BILGISI
                            }).ToList();

                    listem.Add(itemDetay);
                }
            }

            // Recursion continues only when the first group of this level has a parent, and deeper
            // results are appended.
            if (hedefDetaylari.Count > 0 && hedefDetaylari[0].PARENT_ID != null)
            {
                listem.AddRange(PlasiyerHedefDetaylariRecusive(listem));
            }

            return listem;
        }
    }

    public class HedefGrup
    {
        public VW_PLASIYER_HEDEF_DETAY Hedef { get; set; }
        public List<HedefDetaylari> Detaylar { get; set; }
    }

    public class HedefDetaylari : VW_PLASIYER_HEDEF_DETAY
    {
        public List<MMX_PLASIYER_HEDEF_DETAY_MALZEME> MalzemeListesi { get; set; }
    }

}
