/*
 * Pairs a Total value with a list of VW_001_BOM_LINE rows.
 */
using MELVEREX.Model;
using System.Collections.Generic;

namespace OBREVIK
{
    public class MAC001
    {
        public double Total { get; set; }
        public List<VW_001_BOM_LINE> Lines { get; set; }
    }
}
