/*
 * Runs one client-card stored procedure through EntityFrameworkExtras and returns its result rows
 * as a list. The procedure and its arguments come from a Parametre.CLCARD.Parametre object.
 * CariListesi passes in an object the caller built, while the other three methods build their own
 * and differ only in PRM_LIST_TYPE (5, 3 or 1) and in where PRM_SPECODE2 comes from. Each method
 * first loads the static BaseRepository.conStr if it is an empty string, then opens a new
 * DbContext on it, so whichever call comes first loads the shared connection string.
 */
using MELVEREX;
using MELVEREX.Entities;
using EntityFrameworkExtras.EF6;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.SP
{
    

    public class BLL_SP_CLCARD
    {
        public List<SP_LG_CLCARD_Result> CariListesi(Parametre.CLCARD.Parametre parametre)
        {
            List<SP_LG_CLCARD_Result> arac = new List<SP_LG_CLCARD_Result>();

            // Only an empty string triggers the load; the value lives on the static
            // BaseRepository, so later calls from any of these classes reuse it.
            if (BaseRepository.conStr == string.Empty)
            {
                BaseRepository.conStrDoldur();
            }

            var db = new System.Data.Entity.DbContext(BaseRepository.conStr);

            // The caller's object is changed in place: a null PRM_SPECODE2 becomes "" and a null
            // PRM_CLCARD_ID becomes -1, so the procedure gets a value for both and the caller sees
            // the replacements afterwards.
            if (parametre.PRM_SPECODE2 == null)
            {
                parametre.PRM_SPECODE2 = "";
            }
            if (parametre.PRM_CLCARD_ID == null)
            {
                parametre.PRM_CLCARD_ID = -1;
            }

            return db.Database.ExecuteStoredProcedure<SP_LG_CLCARD_Result>(parametre).AsParallel().ToList();
        }


        public List<SP_LG_CLCARD_Result> AtanmayanCariler(string aranan, string personelSpecode)
        {
            List<SP_LG_CLCARD_Result> list = new List<SP_LG_CLCARD_Result>();
            if (BaseRepository.conStr == string.Empty)
            {
                BaseRepository.conStrDoldur();
            }

            var db = new System.Data.Entity.DbContext(BaseRepository.conStr);
            Parametre.CLCARD.Parametre parametre = new Parametre.CLCARD.Parametre();

            // PRM_ACTIVE 0 and -1 for both IDs are fixed; only the list type, the search text and
            // the specode differ from KullaniciCarileri and CariAra.
            parametre.PRM_ACTIVE = 0;
            parametre.PRM_CLCARD_ID = -1;
            parametre.PRM_CLIENT_ID = -1;
            parametre.PRM_LIST_TYPE = 5;
            parametre.PRM_SEARCH = aranan;
            // A null personelSpecode is sent as an empty string, while the search text is passed
            // through as given.
            parametre.PRM_SPECODE2 = personelSpecode == null ? "" : personelSpecode;

            var strListe = db.Database.ExecuteStoredProcedure<SP_LG_CLCARD_Result>(parametre).ToList();


            return strListe;


        }

        public List<SP_LG_CLCARD_Result> KullaniciCarileri(string aranan, string personelSpecode)
        {
            List<SP_LG_CLCARD_Result> list = new List<SP_LG_CLCARD_Result>();
            if (BaseRepository.conStr == string.Empty)
            {
                BaseRepository.conStrDoldur();
            }

            var db = new System.Data.Entity.DbContext(BaseRepository.conStr);
            Parametre.CLCARD.Parametre parametre = new Parametre.CLCARD.Parametre();

            parametre.PRM_ACTIVE = 0;
            parametre.PRM_CLCARD_ID = -1;
            parametre.PRM_CLIENT_ID = -1;
            parametre.PRM_LIST_TYPE = 3;
            parametre.PRM_SEARCH = aranan;
            parametre.PRM_SPECODE2 = personelSpecode == null ? "" : personelSpecode;

            var strListe = db.Database.ExecuteStoredProcedure<SP_LG_CLCARD_Result>(parametre).ToList();


            return strListe;


        }

        public List<SP_LG_CLCARD_Result> CariAra(string aranan, int kullaniciID)
        {
            List<SP_LG_CLCARD_Result> list = new List<SP_LG_CLCARD_Result>();
            if (BaseRepository.conStr == string.Empty)
            {
                BaseRepository.conStrDoldur();
            }

            var db = new System.Data.Entity.DbContext(BaseRepository.conStr);
            Parametre.CLCARD.Parametre parametre = new Parametre.CLCARD.Parametre();

            parametre.PRM_ACTIVE = 0;
            parametre.PRM_CLCARD_ID = -1;
            parametre.PRM_CLIENT_ID = -1;
            parametre.PRM_LIST_TYPE = 1;
            parametre.PRM_SEARCH = aranan;
            // List type 1 with an empty specode, so no personnel code reaches the procedure
            // whatever the caller supplies.
            parametre.PRM_SPECODE2 = "";

            var strListe = db.Database.ExecuteStoredProcedure<SP_LG_CLCARD_Result>(parametre).ToList();


            return strListe;


        }




    }
}
