/*
 * Reads, deletes, adds and updates shipping address records, filling default field values when it
 * creates a new address.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Linq;
namespace OBREVIK
{
    public class BLL_SHIPINFO : BllBaseAbstract<LG_001_SHIPINFO>
    {
        /// <summary>
        /// Returns the address whose LOGICALREF matches, or null when none does.
        /// </summary>
        public LG_001_SHIPINFO GetirSevkAdresiID(int adresID)
        {
            return GetAll(a => a.LOGICALREF == adresID).FirstOrDefault();
        }
        public void Sil(int adresID)
        {
            // Passes an entity that holds only the key, so the delete relies on LOGICALREF alone.
            Delete(new LG_001_SHIPINFO { LOGICALREF = adresID });
        }
        public LG_001_SHIPINFO SevkAdresiEkleGuncelle(LG_001_SHIPINFO sevkAdresi)
        {
            // A positive LOGICALREF means an existing record to update; zero or a negative value
            // leads to an insert.
            if (sevkAdresi.LOGICALREF > 0)
            {
                Update(sevkAdresi);
            }
            else
            {
                var buAdresDeneme = new A_MODEL(BaseRepository.conStr);
                var ekleSonID = buAdresDeneme.LG_001_SHIPINFO.OrderByDescending(a => a.LOGICALREF).FirstOrDefault();
                sevkAdresi.ACTIVE = 0;
                // CODE is the highest existing LOGICALREF plus one, read through a separate
                // A_MODEL context. For example, a highest value of 41 gives "42", and an empty
                // table gives "1".
                sevkAdresi.CODE = ekleSonID == null ? "1" : (ekleSonID.LOGICALREF + 1).ToString();
                sevkAdresi.COUNTRYCODE = "TR";
                sevkAdresi.DEFAULTFLG = 0;
                sevkAdresi.ISPERSCOMP = 0;
                sevkAdresi.TCKNO = "";
                sevkAdresi.TEXTINC = 0;
                sevkAdresi.SPECODE = "";
                sevkAdresi.CYPHCODE = "";
                Add(sevkAdresi);
            }
            // Returns the same object it was given, after the update or add.
            return sevkAdresi;
        }

    }
}
