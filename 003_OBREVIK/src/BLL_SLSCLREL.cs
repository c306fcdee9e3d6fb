/*
 * Links salesmen to client accounts and refuses a pair that already exists.
 */
using MELVEREX.Model;
using System.Linq;

namespace OBREVIK
{
    //1:success,2:alreadyExist
    public class BLL_SLSCLREL : BllBaseAbstract<LG_001_SLSCLREL>
    {
        /// <summary>
        /// A new link gets VISITDAY 0, an empty VISITPERIOD, LINENO_ 1 and zeroed status fields; an
        /// existing CLIENTREF/SALESMANREF pair returns 2 and adds nothing.
        /// </summary>
        public int Ekle(int salesmanRef, int cariID)
        {
            //1:success,2:alreadyExist
            int result = 1;

            MELVEREX.Model.LG_001_SLSCLREL slsclRel = new LG_001_SLSCLREL();

            if (GetAll(a => a.CLIENTREF == cariID && a.SALESMANREF == salesmanRef).FirstOrDefault() == null)
            {
                slsclRel.CLIENTREF = cariID;
                slsclRel.VISITDAY = 0;
                slsclRel.VISITPERIOD = "";
                slsclRel.RECSTATUS = 0;
                slsclRel.SITEID = 0;
                slsclRel.LINENO_ = 1;
                slsclRel.ORGLOGICREF = 0;
                slsclRel.SALESMANREF = salesmanRef;
                Add(slsclRel);
            }
            else
            {
                result = 2;
            }

            return result;
        }

        /// <summary>
        /// Deletes by LOGICALREF through a stub record.
        /// </summary>
        public void Sil(int id)
        {
            Delete(new LG_001_SLSCLREL(){LOGICALREF = id});
        }
    }
}
