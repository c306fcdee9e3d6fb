/*
 * Saves serial/lot records only when no other record holds the same CODE, and searches them by
 * code and item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_SERILOTN:BllBaseAbstract<LG_001_01_SERILOTN>
    {
        /// <summary>
        /// Returns an empty string on success, or the clashing CODE when another record already
        /// uses it, in which case nothing is written.
        /// </summary>
        public string EkleGuncelle(LG_001_01_SERILOTN seriLotBilgisi)
        {
            var result = "";

            // A LOGICALREF below 1 marks a new record.
            if (seriLotBilgisi.LOGICALREF < 1) //ekleme aşaması
            {
                if (new BLL_SERILOTN().GetAll(a => a.CODE == seriLotBilgisi.CODE).FirstOrDefault() == null)
                {
                    // New records get the creation time split into date, hour, minute and second
                    // fields, creator 1, RECSTATUS 1, and zero or empty values in the other
                    // bookkeeping fields.
                    seriLotBilgisi.CAPIBLOCK_CREADEDDATE = DateTime.Now;
                    seriLotBilgisi.CAPIBLOCK_CREATEDBY = 1;
                    seriLotBilgisi.CAPIBLOCK_CREATEDHOUR = short.Parse(DateTime.Now.Hour.ToString());
                    seriLotBilgisi.CAPIBLOCK_CREATEDMIN = short.Parse(DateTime.Now.Minute.ToString());
                    seriLotBilgisi.CAPIBLOCK_CREATEDSEC = short.Parse(DateTime.Now.Second.ToString());
                    seriLotBilgisi.CAPIBLOCK_MODIFIEDBY = 0;
                    seriLotBilgisi.CAPIBLOCK_MODIFIEDHOUR = 0;
                    seriLotBilgisi.CAPIBLOCK_MODIFIEDMIN = 0;
                    seriLotBilgisi.CAPIBLOCK_MODIFIEDSEC = 0;
                    seriLotBilgisi.GROUPLOTNO = "";
                    seriLotBilgisi.ORGLOGICREF = 0;
                    seriLotBilgisi.ORGLOGOID = "";
                    seriLotBilgisi.RECSTATUS = 1;
                    seriLotBilgisi.SITEID = 0;
                    seriLotBilgisi.STATE = 0;
                    seriLotBilgisi.VARIANTREF = 0;
                    seriLotBilgisi.WFSTATUS = 0;
                    new BLL_SERILOTN().Add(seriLotBilgisi);
                }
                else
                {
                    result = seriLotBilgisi.CODE;
                }
            }
            else
            {
                //Burası güncelleme aşamasıdır
                if (new BLL_SERILOTN().GetAll(a => a.CODE == seriLotBilgisi.CODE && a.LOGICALREF != seriLotBilgisi.LOGICALREF).FirstOrDefault() == null)
                {
                    // The duplicate check excludes the record's own LOGICALREF, so an update that
                    // keeps the same code goes through.
                    new BLL_SERILOTN().Update(seriLotBilgisi);
                }
                else
                {
                    result = seriLotBilgisi.CODE;
                }
            }
            //Burada kodun db de kayıtlı olup olmadığı kontrol ediliyor eğer yoksa kaydediliyor.

            return result;
        }


        public List<LG_001_01_SERILOTN> SerilotAra(string aranan, int urunID)
        {
            // An empty search skips the code filter and a urunID of 0 or below skips the item
            // filter; the code match is a case-insensitive substring, so "ab" matches "LOT-AB1".
            return new BLL_SERILOTN().GetAll(a => (aranan == "" ? true : (a.CODE.ToLower().Contains(aranan.ToLower()))) && (urunID > 0 ? (a.ITEMREF == urunID) : true)).ToList();
        }
    }
}
