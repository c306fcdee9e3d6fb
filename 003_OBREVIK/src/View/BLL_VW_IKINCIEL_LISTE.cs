/*
 * Repository for VW_001_01_IKINCIEL_LISTE that uses only the inherited BllBaseAbstract members.
 */
using MELVEREX.Model;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_IKINCIEL_LISTE : BllBaseAbstract<VW_001_01_IKINCIEL_LISTE>
    {

    }
}
