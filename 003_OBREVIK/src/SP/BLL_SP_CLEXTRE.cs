/*
 * Fetches a client statement for one client reference, either through a parameter-object stored
 * procedure call or, when firmaDonem is given, by calling a procedure whose name is built from
 * that value. An empty firmaDonem selects the parameter-object path. Any other value may contain
 * only letters, digits and underscores and is spliced into the name: for example "001_01" gives
 * "SP_001_01_CLEKSTRE @PRM_CLIENTREF", with the client reference bound as a SqlParameter.
 * CariExtre can then narrow the rows by transaction code, and CariExtreDetayli lifts the command
 * timeout for its detailed variant.
 */
using MELVEREX;
using MELVEREX.Entities;
using EntityFrameworkExtras.EF6;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace OBREVIK.SP
{
    

    public class BLL_SP_CLEXTRE
    {
        public List<SP_CLEKSTRE_Result> CariExtre(int CLIENT_REF, List<int> trCodeArray = null, string firmaDonem = "")
        {
            try
            {
                Parametre.CLEXTRE.Parametre parametre = new Parametre.CLEXTRE.Parametre();
                parametre.PRM_CLIENTREF = CLIENT_REF;
                List<SP_CLEKSTRE_Result> sonClient = new List<SP_CLEKSTRE_Result>();

                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }

                var db = new DbContext(BaseRepository.conStr);

                if (firmaDonem == "")
                {
                    sonClient = db.Database.ExecuteStoredProcedure<SP_CLEKSTRE_Result>(parametre).ToList();
                }
                else
                {
                    // The value is concatenated into the SQL text, so anything outside A-Z, a-z,
                    // 0-9 and underscore is rejected with an ArgumentException before the query is
                    // built.
                    if (!Regex.IsMatch(firmaDonem ?? "", "^[A-Za-z0-9_]*$"))
                    {
                        throw new System.ArgumentException("firmaDonem");
                    }
                    SqlParameter clientRefParam = new SqlParameter("@PRM_CLIENTREF", CLIENT_REF);
                    sonClient = db.Database.SqlQuery<SP_CLEKSTRE_Result>("SP_" + firmaDonem + "_CLEKSTRE @PRM_CLIENTREF", clientRefParam).ToList();
                }


                // A null or empty trCodeArray keeps every row. Otherwise a row stays only if its
                // TRCODE is in the list; a null TRCODE counts as -1, so such a row is kept only
                // when -1 is listed.
                if (trCodeArray != null && trCodeArray.Count > 0)
                {
                    sonClient = sonClient.Where(a => trCodeArray.Contains(a.TRCODE ?? -1)).ToList();
                }
                return sonClient;
            }
            catch (System.Exception)
            {

                throw;
            }
        }

        public List<SP_CLEKSTRE_Result> CariExtreDetayli(int CLIENT_REF, string firmaDonem = "")
        {
            try
            {
                Parametre.CLEXTRE.ParametreDetayli parametre = new Parametre.CLEXTRE.ParametreDetayli();
                parametre.PRM_CLIENTREF = CLIENT_REF;
                List<SP_CLEKSTRE_Result> sonClient = new List<SP_CLEKSTRE_Result>();

                if (BaseRepository.conStr == string.Empty)
                {
                    BaseRepository.conStrDoldur();
                }



                var db = new DbContext(BaseRepository.conStr);
                int? timeOut = db.Database.CommandTimeout;
                // A timeout of 0 lets the detailed query wait without limit. The previous value is
                // saved first and written back before a successful return.
                db.Database.CommandTimeout = 0;

                if (firmaDonem == "")
                {
                    sonClient = db.Database.ExecuteStoredProcedure<SP_CLEKSTRE_Result>(parametre).ToList();
                }
                else
                {
                    if (!Regex.IsMatch(firmaDonem ?? "", "^[A-Za-z0-9_]*$"))
                    {
                        throw new System.ArgumentException("firmaDonem");
                    }
                    SqlParameter clientRefParam = new SqlParameter("@PRM_CLIENTREF", CLIENT_REF);
                    sonClient = db.Database.SqlQuery<SP_CLEKSTRE_Result>("SP_" + firmaDonem + "_CLEKSTRE_DETAYLI @PRM_CLIENTREF", clientRefParam).ToList();
                }
                db.Database.CommandTimeout = timeOut;
                return sonClient;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

    }
}
