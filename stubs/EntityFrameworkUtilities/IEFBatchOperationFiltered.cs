// Stand-in for EntityFramework.Utilities (NuGet does not serve it here): a filtered entity set that can be deleted at once.
namespace EntityFramework.Utilities
{
    public interface IEFBatchOperationFiltered<TContext, T>
    {
        int Delete();
    }
}
