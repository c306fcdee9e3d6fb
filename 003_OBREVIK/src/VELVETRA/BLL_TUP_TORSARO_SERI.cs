/*
 * Business layer for TORSARO serial records, with only the base operations.
 */
using MELVEREX.Model;

namespace OBREVIK.VELVETRA
{
    public class BLL_TUP_TORSARO_SERI : BllBaseAbstract<ZEN_TUP_TORSARO_SERI>
    {
    }
}
