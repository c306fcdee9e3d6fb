/*
 * Pairs an int musteriID with kullanicilarJs, whose object type accepts any value.
 */
using MELVEREX.Entities.Objects;
using MELVEREX.Enums;
using MELVEREX.Model;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class TestModel
    {
        public int musteriID { get; set; }
        public object  kullanicilarJs { get; set; }
    }
}
