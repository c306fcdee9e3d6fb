/*
 * Repository for VW_001_KSCARD that uses only the inherited BllBaseAbstract members.
 */
using MELVEREX.Model;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_KSCARD : BllBaseAbstract<VW_001_KSCARD>
    {

    }
}
