/*
 * Inserts MMX_LOG records, either from a prepared list or as a single entry built from a message,
 * type and user ID stamped with the current time.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;

namespace OBREVIK
{
    public class BLL_LOG : BllBaseAbstract<MMX_LOG>
    {
        /// <summary>
        /// Each item is added through a fresh BLL_LOG instance; true is returned whenever no
        /// exception escapes.
        /// </summary>
        public bool LogKayitEkle(List<MMX_LOG> log)
        {
            foreach (var item in log)
            {
                new BLL_LOG().Add(item);
            }
            return true;
        }

        public void Log(string message, short logType, int clientId)
        {
            MMX_LOG log = new MMX_LOG();
            log.OZEL_ALAN1 = message;
            log.ISLEM_TARIHI = DateTime.Now;
            log.LOG_TURU = logType;
            log.KULLANICI_ID = clientId;
            new BLL_LOG().Add(log);
        }
    }
}
