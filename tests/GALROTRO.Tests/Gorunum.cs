using OBVOTIX.Model;

namespace GALROTRO.Tests
{
    /// <summary>
    /// The stand-in keeps views as plain tables: a test writes the view row the database would show for the rows the BLL wrote.
    /// </summary>
    internal static class Gorunum
    {
        public static void Ekle<T>(params T[] satirlar) where T : class
        {
            // Own context, saved at once, so the BLL calls that follow see the rows.
            using (var db = new JalmevexLisansEntities())
            {
                db.Set<T>().AddRange(satirlar);
                db.SaveChanges();
            }
        }
    }
}
