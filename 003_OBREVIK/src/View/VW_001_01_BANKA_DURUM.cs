/*
 * Binds the VW_001_01_BANKA_DURUM view to the inherited BllBaseAbstract data access and adds no
 * members.
 */
using OBREVIK.Base;
using MELVEREX.Model;

namespace OBREVIK.View
{
    #region VW_001_01_BANKA_DURUM 

    public class BLL_VW_BANKA_DURUM : BllBaseAbstract<VW_001_01_BANKA_DURUM>
    {

    }

    #endregion
}
