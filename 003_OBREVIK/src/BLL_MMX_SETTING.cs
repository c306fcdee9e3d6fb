/*
 * Reads the system settings, stored as JSON in a settings row, into an AyarEntity.
 */
using MELVEREX.Entities;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_SETTING:BllBaseAbstract<MELVEREX.Model.MMX_001_SETTING>
    {
        public AyarEntity SistemAyariGetir()
        {
            try
            {
                AyarEntity sah = new AyarEntity();
                // Only the first row counts. With no row at all, a default AyarEntity is returned.
                MMX_001_SETTING entAyar = new BLL_MMX_SETTING().GetAll().FirstOrDefault();

                if(entAyar!=null)
                {
                    sah = JsonConvert.DeserializeObject<AyarEntity>(entAyar.AYAR_JSON);
                }
                return sah;
            }
            catch (Exception)
            {
                // Any failure, including malformed JSON, also gives a default AyarEntity.
                return new AyarEntity();
            }
        }
    }
}
