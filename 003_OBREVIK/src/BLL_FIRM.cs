/*
 * Reads the configured firm's L_CAPIFIRM row and its first L_CAPIPERIOD row. It copies them into a
 * ZenFirma through a JSON round trip and sets ZENFIRMAID from LisansID.
 */
using MELVEREX.Entities;
using MELVEREX.Model;
using System.Linq;
using MELVEREX;
using Newtonsoft.Json;
using OBREVIK.Base;

namespace OBREVIK
{
    public class BLL_FIRM : BllBaseAbstract<L_CAPIFIRM>
    {
        public ZenFirma FirmaBilgisi()
        {
            try {
                short firmaNo = short.Parse(BaseRepository.firmaConfig.FirmaNo);
                var firmaSingle = new BLL_FIRM().GetAll(a => a.NR == firmaNo).FirstOrDefault();
                var firmaPeriod = new BLL_CAPIPERIOD().GetAll(a => a.FIRMNR == firmaNo).FirstOrDefault();
                // Without a period row, LOCALCTYP and PERNR keep the firm row's stored values.
                if (firmaPeriod != null)
                {
                    firmaSingle.LOCALCTYP = firmaPeriod.PERLOCALCTYPE;
                    firmaSingle.PERNR = short.Parse(BaseRepository.firmaConfig.DonemNo);
                }
                // The JSON round trip copies the firm's serialized properties into the derived
                // type. A missing firm row deserializes to null, so the next line throws.
                ZenFirma vFirma = JsonConvert.DeserializeObject<ZenFirma>(JsonConvert.SerializeObject(firmaSingle));
                
                vFirma.ZENFIRMAID = BaseRepository.firmaConfig.LisansID;
                return vFirma;
            } catch {
                return new ZenFirma();
            }
        }
    }
    public class ZenFirma : L_CAPIFIRM
    {
        public int ZENFIRMAID { get; set; }
    }
}
