/*
 * Builds region lists for a tree view from active TBL_BOLGE rows linked by PARENT_ID. A flat
 * lookup returns the children of one parent. The upward walk follows the parent chain to the root,
 * and the downward walk visits all descendants depth first. Each row is copied into a BolgeModel
 * and given a Sira level. It is then appended to an instance list that the public method and its
 * recursive helper share, and the public method returns that list.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;
using System.Linq.Expressions;
using OBVOTIX.Entities;

namespace GALROTRO.Business
{
    public class BLL_BOLGE : BllBaseAbstract<TBL_BOLGE>
    {
        List<BolgeModel> ustBolgelerleBirlikteBolgeListesi = new List<BolgeModel>();

        List<BolgeModel> altBolgelerleBirlikteBolgeListesi = new List<BolgeModel>();

        public List<TBL_BOLGE> TumBolgeler()
        {
            var lst = new BLL_BOLGE().GetAll().ToList();
            return lst;
        }

        public List<TBL_BOLGE> BolgeListesiParentID(int? parentID, string aranan)
        {
            // An empty aranan drops the title filter; otherwise titles are matched by lower-cased
            // substring, and only active rows under the given parent are returned.
            return new BLL_BOLGE().GetAll(a => a.PARENT_ID == parentID && (aranan == string.Empty ? true : a.BASLIK.ToLower().Contains(aranan.ToLower())) && a.AKTIF == true).ToList();
        }

        /// <summary>
        /// Yönetim -> BolgeYonetimi sayfasındaki Treenode'ların üret edilmesinde kullanılan fonsiyondur.
        /// </summary>
        /// <param name="bolgeID"></param>
        /// <param name="kendisiniEkle">true olursa gönderilen bölgeide gönderilen bölge'nin ust(parent)'larıyla birlikte listeye dahil edilir.</param>
        public List<BolgeModel> UstBolgelerleBirlikteBolgeListesiOlustur(int bolgeID, bool kendisiniEkle)
        {
            TBL_BOLGE bolge = new BLL_BOLGE().GetAll(a => a.ID == bolgeID && a.AKTIF == true).FirstOrDefault();
            // The JSON round trip copies each property whose name matches a BolgeModel property.
            BolgeModel bolgeModel = JsonConvert.DeserializeObject<BolgeModel>(JsonConvert.SerializeObject(bolge, Formatting.Indented));

            bolgeModel.Sira = 1;
            bolgeModel.Secili = false;

            if (kendisiniEkle)
            {
                ustBolgelerleBirlikteBolgeListesi.Add(bolgeModel);
            }

            ustBolgelerleBirlikteBolgeListesiOlusturRecusive(bolge.PARENT_ID, 1);

            // Sorting by Sira descending puts the root first. For region 5 whose parent 3 has no
            // parent, 5 gets Sira 1 and 3 gets Sira 2, so the result is 3, 5.
            return ustBolgelerleBirlikteBolgeListesi.OrderByDescending(a => a.Sira).ToList();
        }

        private void ustBolgelerleBirlikteBolgeListesiOlusturRecusive(int? parentBolgeID, int sira)
        {
            // The walk ends at a null PARENT_ID or at a parent that is missing or inactive, which
            // cuts off everything above it.
            if (parentBolgeID != null)
            {
                TBL_BOLGE parentBolge = new BLL_BOLGE().GetAll(a => a.ID == parentBolgeID && a.AKTIF == true).FirstOrDefault();

                if (parentBolge != null)
                {
                    sira++;

                    BolgeModel parentBolgeModel = JsonConvert.DeserializeObject<BolgeModel>(JsonConvert.SerializeObject(parentBolge, Formatting.Indented));
                    parentBolgeModel.Sira = sira;
                    parentBolgeModel.Secili = false;
                    ustBolgelerleBirlikteBolgeListesi.Add(parentBolgeModel);

                    ustBolgelerleBirlikteBolgeListesiOlusturRecusive(parentBolge.PARENT_ID, sira);
                }
            }
        }

        /// <summary>
        /// Yönetim -> BolgeYonetimi sayfasındaki Treenode'ların üret edilmesinde kullanılan fonsiyondur.
        /// </summary>
        /// <param name="bolgeID"></param>
        /// <param name="kendisiniEkle">true olursa gönderilen bölgeide gönderilen bölge'nin alt(child) bölgeleriyle birlikte listeye dahil edilir.</param>
        public List<BolgeModel> AltBolgelerleBirlikteBolgeListesiOlustur(int bolgeID, bool kendisiniEkle)
        {
            TBL_BOLGE bolge = new BLL_BOLGE().GetAll(a => a.ID == bolgeID && a.AKTIF == true).FirstOrDefault();
            BolgeModel bolgeModel = JsonConvert.DeserializeObject<BolgeModel>(JsonConvert.SerializeObject(bolge, Formatting.Indented));

            bolgeModel.Sira = 1;
            bolgeModel.Secili = false;

            if (kendisiniEkle)
            {
                altBolgelerleBirlikteBolgeListesi.Add(bolgeModel);
            }

            AltBolgelerleBirlikteBolgeListesiOlusturRecusive(bolgeModel.ID, 1);

            // The result is not sorted; it keeps depth-first visit order, with each region
            // followed by its descendants.
            return altBolgelerleBirlikteBolgeListesi;
        }

        private void AltBolgelerleBirlikteBolgeListesiOlusturRecusive(int bolgeID, int sira)
        {
            // Only active children are visited, so an inactive region hides its whole subtree.
            List<TBL_BOLGE> bolgeList = new BLL_BOLGE().GetAll(a => a.PARENT_ID == bolgeID && a.AKTIF == true).ToList();

            foreach (TBL_BOLGE b in bolgeList)
            {
                BolgeModel bolgeModel = JsonConvert.DeserializeObject<BolgeModel>(JsonConvert.SerializeObject(b, Formatting.Indented));

                // sira grows per sibling within this call and is passed down. With root 1 and
                // children A and B, A gets 2, A's children get 3 and 4, and B gets 3, so Sira
                // values can repeat across branches.
                sira++;
                bolgeModel.Sira = sira;
                altBolgelerleBirlikteBolgeListesi.Add(bolgeModel);

                AltBolgelerleBirlikteBolgeListesiOlusturRecusive(bolgeModel.ID, sira);
            }
        }
    }
}
