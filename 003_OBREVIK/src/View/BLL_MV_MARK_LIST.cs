/*
 * Binds BllBaseAbstract to the MV_BY_MARK_LIST model type and adds no members of its own.
 */
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_MV_MARK_LIST : BllBaseAbstract<MV_BY_MARK_LIST>
    {

    }
}
