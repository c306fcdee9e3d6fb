/*
 * Repository for VW_001_01_M120_CLCARD that uses only the inherited BllBaseAbstract members.
 */
using MELVEREX.Model;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_M120_CLCARD : BllBaseAbstract<VW_001_01_M120_CLCARD>
    {

    }
}
