/*
 * Saves and looks up L_CAPIWHOUSE records, with firm-scoped queries using FirmaNo from firmaConfig
 * parsed as short.
 */
using System.Linq;

namespace OBREVIK
{
    public class BLL_L_CAPIWHOUSE : BllBaseAbstract<MELVEREX.Model.L_CAPIWHOUSE>
    {
        /// <summary>
        /// A LOGICALREF of zero or less means a new record to insert; any positive value is updated
        /// as is. Either way the same object is returned.
        /// </summary>
        public MELVEREX.Model.L_CAPIWHOUSE DepoKaydet(MELVEREX.Model.L_CAPIWHOUSE depoBilgisi)
        {
            if (depoBilgisi.LOGICALREF <= 0)
            {
                short depoNumarasi = 0;
                short firmaNo = short.Parse(MELVEREX.BaseRepository.firmaConfig.FirmaNo);

                // The new NR is the firm's highest NR plus one. A highest NR of 4 gives 5, a null
                // highest NR gives 1, and no record for the firm gives 0.
                var kayitliDepoKonstrol = GetAll(a => a.FIRMNR == firmaNo).OrderByDescending(b => b.NR).FirstOrDefault();

                if (kayitliDepoKonstrol != null)
                {
                    depoNumarasi = short.Parse(((kayitliDepoKonstrol.NR ?? short.Parse("0")) + short.Parse("1")).ToString());
                }

                // Inserts force the firm number and zero these columns, overriding whatever the
                // caller set.
                depoBilgisi.COSTGRP = 0;
                depoBilgisi.FIRMNR = firmaNo;
                depoBilgisi.DIVISNR = 0;
                depoBilgisi.FACTNR = 0;
                depoBilgisi.NR = depoNumarasi;
                depoBilgisi.SITEID = 0;

                this.Add(depoBilgisi);
            }
            else
                this.Update(depoBilgisi);

            return depoBilgisi;
        }

        public MELVEREX.Model.L_CAPIWHOUSE GetirDepoLogicalRef(int logicalRef)
        {
            return GetAll(a => a.LOGICALREF == logicalRef).FirstOrDefault();
        }

        public MELVEREX.Model.L_CAPIWHOUSE GetirDepoNr(short depoNr)
        {
            var firmaNo = short.Parse(MELVEREX.BaseRepository.firmaConfig.FirmaNo);

            return GetAll(a => a.NR == depoNr && a.FIRMNR == firmaNo).FirstOrDefault();
        }

        public MELVEREX.Model.L_CAPIWHOUSE GetirLat(int gazStokId)
        {
            short firmNr = short.Parse(MELVEREX.BaseRepository.firmaConfig.FirmaNo);

            // The match is on exact text: id 42 finds LATITUTE "42" but not "042".
            return GetAll(a => a.LATITUTE == gazStokId.ToString() && a.FIRMNR == firmNr).FirstOrDefault();
        }
    }
}
