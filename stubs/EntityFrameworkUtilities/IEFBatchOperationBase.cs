// Stand-in for EntityFramework.Utilities (NuGet does not serve it here): the batch operations on one entity set.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq.Expressions;

namespace EntityFramework.Utilities
{
    public interface IEFBatchOperationBase<TContext, T> where T : class
    {
        void InsertAll<TEntity>(IEnumerable<TEntity> items, DbConnection connection = null, int? batchSize = null) where TEntity : class, T;
        void UpdateAll<TEntity>(IEnumerable<TEntity> items, Action<UpdateSpecification<TEntity>> updateSpecification, DbConnection connection = null, int? batchSize = null) where TEntity : class, T;
        IEFBatchOperationFiltered<TContext, T> Where(Expression<Func<T, bool>> predicate);
    }
}
