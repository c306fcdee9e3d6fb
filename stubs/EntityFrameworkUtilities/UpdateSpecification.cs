// Stand-in for EntityFramework.Utilities (NuGet does not serve it here): the columns UpdateAll writes.
using System;
using System.Linq.Expressions;

namespace EntityFramework.Utilities
{
    public class UpdateSpecification<T>
    {
        public Expression<Func<T, object>>[] Properties { get; private set; }

        public UpdateSpecification<T> ColumnsToUpdate(params Expression<Func<T, object>>[] properties)
        {
            Properties = properties;
            return this;
        }
    }
}
