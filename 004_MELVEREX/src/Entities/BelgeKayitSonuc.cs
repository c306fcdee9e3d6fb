/*
 * Bundles three int lists, a ResultObject list and an untyped object slot; no list is initialized,
 * so each is null until assigned.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class BelgeKayitSonuc
    {
        public List<int> EklenemeyenKayitlar { get; set; }
        public List<int> EklenenKayitlar { get; set; }
        public object RestSonuc { get; set; }
        public List<MELVEREX.Entities.ResultObject> TumKayitlar { get; set; }
        /// <summary>
        /// Spelled with a non-ASCII letter, unlike its sibling lists, so lookups by name must use
        /// that exact character.
        /// </summary>
        public List<int> VarOlanKayıtlar { get; set; }
    }
}
