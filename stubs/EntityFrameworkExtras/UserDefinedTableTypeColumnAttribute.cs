// Stand-in for EntityFrameworkExtras.EF6 (NuGet does not serve it here): orders a column of a table-type row class.
using System;

namespace EntityFrameworkExtras.EF6
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class UserDefinedTableTypeColumnAttribute : Attribute
    {
        public UserDefinedTableTypeColumnAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; }
    }
}
