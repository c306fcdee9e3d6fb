/*
 * Repository for VW_001_01_HAREKETI_OLMAYAN_SIPARISLER that uses only the inherited
 * BllBaseAbstract members.
 */
using MELVEREX.Model;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_HAREKETIOLMAYAN_SIPARISLER : BllBaseAbstract<VW_001_01_HAREKETI_OLMAYAN_SIPARISLER>
    {

    }
}
