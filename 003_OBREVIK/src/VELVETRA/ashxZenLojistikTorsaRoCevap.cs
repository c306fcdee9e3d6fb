/*
 * Carries two lists of ZEN_VW_001_01_TUP_TORSARO_HAREKETLER rows, gonderilen and gonderilmeyenler,
 * with no logic.
 */
using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK.VELVETRA
{
   public class LS_TORSARO_HAREKETLER {
        public List<ZEN_VW_001_01_TUP_TORSARO_HAREKETLER> gonderilen { get; set; }
        public List<ZEN_VW_001_01_TUP_TORSARO_HAREKETLER> gonderilmeyenler { get; set; }
    }
}
