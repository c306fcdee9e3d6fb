/*
 * Binds the VW_ZENPOS_TERAZI_DOSYASI_EXCELI_HAZIRLA view to the inherited BllBaseAbstract data
 * access and adds no members.
 */
using OBREVIK.Base;
using MELVEREX.Model;

namespace OBREVIK.View
{
    #region VW_001_01_TERAZI_EXCEL 

    public class BLL_VW_TERAZI_EXCEL : BllBaseAbstract<VW_ZENPOS_TERAZI_DOSYASI_EXCELI_HAZIRLA>
    {

    }

    #endregion
}
