/*
 * Plain data shape pairing an int RotaID with text and description strings, with no logic of its
 * own.
 */
using System.Data.SqlTypes;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using EntityFrameworkExtras.EF6;
using System.Data.Entity;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class AngularAppointment
    {
        public int RotaID { get; set; }
        public string text { get; set; }
        public string description { get; set; }
    }
}
