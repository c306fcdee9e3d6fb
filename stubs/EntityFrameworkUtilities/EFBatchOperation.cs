// Stand-in for EntityFramework.Utilities (NuGet does not serve it here): the entry point EFBatchOperation.For(context, set).
using System.Data.Entity;

namespace EntityFramework.Utilities
{
    public static class EFBatchOperation
    {
        public static IEFBatchOperationBase<TContext, T> For<TContext, T>(TContext context, IDbSet<T> set)
            where TContext : DbContext
            where T : class
        {
            return new EFBatchOperation<TContext, T>(context, set);
        }
    }
}
