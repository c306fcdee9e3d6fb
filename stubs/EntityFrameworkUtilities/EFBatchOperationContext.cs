// Stand-in for EntityFramework.Utilities (NuGet does not serve it here): a context waiting for the set to work on.
using System.Data.Entity;

namespace EntityFramework.Utilities
{
    public class EFBatchOperationContext<TContext> where TContext : DbContext
    {
        private readonly TContext context;

        public EFBatchOperationContext(TContext context)
        {
            this.context = context;
        }

        public IEFBatchOperationBase<TContext, T> For<T>(IDbSet<T> set) where T : class
        {
            return EntityFramework.Utilities.EFBatchOperation.For(context, set);
        }
    }
}
