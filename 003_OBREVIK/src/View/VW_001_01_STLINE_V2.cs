/*
 * Binds the VW_001_01_STLINE_V2 view to the inherited BllBaseAbstract data access and adds no
 * members.
 */
using OBREVIK.Base;
using MELVEREX.Model;
namespace OBREVIK.View
{
    #region VW_001_01_STLINE_V2 

    public class BLL_VW_STLINE_V2 : BllBaseAbstract<VW_001_01_STLINE_V2>
    {

    }

    #endregion
}
