/*
 * Declares a plain data class with two string fields, FICHENO and GUID, and a double NETTOTAL.
 */
using MELVEREX.Model;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M320
{
    public class BelgeKontrol
    {
        public string FICHENO { get; set; }
        public string GUID { get; set; }
        public double NETTOTAL { get; set; }
    }
}
