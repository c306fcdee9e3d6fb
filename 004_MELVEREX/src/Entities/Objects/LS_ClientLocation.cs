/*
 * Extends MMX_CLIENT_LOCATION with an integer key and a boolean flag that starts false.
 */
using MELVEREX.Model;

namespace MELVEREX.Entities.Objects
{
    public class LS_ClientLocation : MMX_CLIENT_LOCATION
    {
        public int PK_ID { get; set; }

        public bool IS_SYNC { get; set; }
    }
}
