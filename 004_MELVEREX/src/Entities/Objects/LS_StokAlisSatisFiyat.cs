/*
 * Pairs two lists of VW_001_01_STLINE rows, and both stay null until assigned.
 */
using MELVEREX.Model;
using System.Collections.Generic;

namespace MELVEREX.Entities.Objects
{
    public class LS_StokAlisSatisFiyat
    {
        public List<VW_001_01_STLINE> StokSonSatisFiyatlari { get; set; }

        public List<VW_001_01_STLINE> StokSonAlisFiyatlari { get; set; }
    }
}
