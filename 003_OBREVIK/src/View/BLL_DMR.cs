/*
 * Declares an internal sort-order enum with Amount as 1 and Total as 2.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Linq.Expressions;
using OBREVIK.Base.Base;

namespace OBREVIK.View
{
    enum DMRSiralama
    {
        Amount=1,
        Total=2
    }
}
