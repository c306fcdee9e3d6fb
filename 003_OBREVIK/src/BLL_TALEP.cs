/*
 * Manages demand fiches and their lines. TalepFisiOlustur adds or updates a fiche, can give a new
 * fiche the next number, then links and saves each line. Line-level saves go through
 * BLL_TALEP_HAREKET, and FisDurumGuncelle recomputes a fiche's STATUS from the totals of its
 * lines. TalepFisleri lists fiches by day range and leaves out STATUS 3.
 */
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace OBREVIK
{
  public  class BLL_TALEP:BllBaseAbstract<LG_001_01_DEMANDFICHE>
    {
        /// <summary>
        /// A LOGICALREF above 0 means the fiche exists and is updated. Otherwise it is added, and a
        /// number is generated only when otomatikFisNumarasi is true.
        /// </summary>
        public void TalepFisiOlustur(LG_001_01_DEMANDFICHE talepFisi,List<LG_001_01_DEMANDLINE> talepHareketleri, bool otomatikFisNumarasi=false)
        {
            if (talepFisi.LOGICALREF>0)
            {
                 new BLL_TALEP().Update(talepFisi);
            }
            else
            {
                if (otomatikFisNumarasi)
                {
                    // The previous number comes from the fiche with the highest LOGICALREF across
                    // all rows, or from an empty fiche when there are none.
                    LG_001_01_DEMANDFICHE sonTalepFisi = this.GetAll().OrderByDescending(a => a.LOGICALREF).FirstOrDefault() ?? new LG_001_01_DEMANDFICHE();
                    string fisNoDeger = "";
                    string prefix = sonTalepFisi.FICHENO ?? "";
                    // Splitting on digit runs and joining the parts keeps only the non-digit
                    // characters. The counter is then parsed from what follows that many leading
                    // characters. Example: TLP00000041 gives prefix TLP and tail 00000041, so the
                    // new number is TLP00000042. A null previous number, or a tail that fails to
                    // parse (such as B2 from A1B2), restarts the counter at 1.
                    fisNoDeger = String.Join("", System.Text.RegularExpressions.Regex.Split(prefix, @"\d+"));

                    int sayac = 0;

                    sayac = int.TryParse(prefix.Substring(fisNoDeger.Length) ,out sayac)?sayac:0;

                    // D8 pads the counter to eight digits, and larger counters simply grow longer.
                    string fisNo = fisNoDeger + string.Format("{0:D8}", sayac + 1);
                    talepFisi.FICHENO = fisNo;
                }
               
                new BLL_TALEP().Add(talepFisi);
            }

            foreach (var hareket in talepHareketleri)
            {
                // Each line is pointed at the fiche's LOGICALREF as it stands after the save
                // above. The line is then added or updated according to its own LOGICALREF.
                hareket.DEMANDFICHEREF = talepFisi.LOGICALREF;

                if (hareket.LOGICALREF>0)
                {
                    new BLL_TALEP_HAREKET().Update(hareket); 
                }
                else
                {
                    new BLL_TALEP_HAREKET().Add(hareket);
                }

            }
           
        }

        public short TalepFisDurumDegistir(int fisID)
        {
            LG_001_01_DEMANDFICHE talepFisi = new BLL_TALEP().GetAll(a => a.LOGICALREF == fisID).FirstOrDefault();
            // Toggles STATUS: 0 becomes 1, and any other value, including null, becomes 0. The
            // saved value is returned.
            if (talepFisi.STATUS==0)
            {
                talepFisi.STATUS = 1;
            }
            else
            {
                talepFisi.STATUS = 0;
            }
           this.Update(talepFisi);
            return talepFisi.STATUS.GetValueOrDefault();
        }

        public List<LG_001_01_DEMANDFICHE> TalepFisleri(DateTime tarih1,DateTime tarih2,int depoNr=-1)
        {
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            // The range runs from 00:00 of tarih1's day to 23:59 of tarih2's day. A depoNr of -1
            // matches every SOURCEINDEX.
            tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddDays(1).AddMinutes(-1);

            return this.GetAll(a => a.DATE_ >= tarih1 && a.DATE_ <= tarih2 && a.STATUS !=3 && (depoNr==-1?true:a.SOURCEINDEX==depoNr)).ToList();
        }

        public void TalepHareketGuncelle(LG_001_01_DEMANDLINE line)
        {
            new BLL_TALEP_HAREKET().Update(line);
        }

        public void FisDurumGuncelle(int dlRef)
        {
            LG_001_01_DEMANDLINE ilkTd = new BLL_TALEP_HAREKET().GetAll(a => a.LOGICALREF == dlRef).FirstOrDefault();
            // A missing line leaves everything unchanged, and a missing fiche is skipped below.
            if (ilkTd == null) return;
            LG_001_01_DEMANDFICHE fisTeklif = GetAll(a => a.LOGICALREF == ilkTd.DEMANDFICHEREF).FirstOrDefault();

            if (fisTeklif!=null)
            {
                List<LG_001_01_DEMANDLINE> talepHareketi = new BLL_TALEP_HAREKET().GetAll(a => a.DEMANDFICHEREF == ilkTd.DEMANDFICHEREF).ToList();

                // STATUS is 2 while demand is partly met, 3 when the met total reaches the
                // demanded total, and 1 when nothing is met. The zero check runs last and wins.
                // For lines of 10 and 5, 15 met gives 3 and 4 met gives 2. 0 met gives 1, even
                // when the demanded total is also 0.
                short fisSipDurum = 2;

                double talepToplam = 0.0;
                double teklifToplam = 0.0;

                foreach (var sh in talepHareketi)
                {
                    talepToplam = talepToplam + sh.AMOUNT.GetValueOrDefault();
                    teklifToplam = teklifToplam + sh.MEETAMNT.GetValueOrDefault();
                }

                if (talepToplam-teklifToplam<=0)
                {
                    fisSipDurum = 3;
                }

                if (teklifToplam==0)
                {
                    fisSipDurum = 1;
                }

                fisTeklif.STATUS = fisSipDurum;
                this.Update(fisTeklif);
            }
        }
    }
}
