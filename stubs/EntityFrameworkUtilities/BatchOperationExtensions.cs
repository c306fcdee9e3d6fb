// Stand-in for EntityFramework.Utilities (NuGet does not serve it here): the context.EFBatchOperation().For(set) form.
using System.Data.Entity;

namespace EntityFramework.Utilities
{
    public static class BatchOperationExtensions
    {
        public static EFBatchOperationContext<TContext> EFBatchOperation<TContext>(this TContext context) where TContext : DbContext
        {
            return new EFBatchOperationContext<TContext>(context);
        }
    }
}
