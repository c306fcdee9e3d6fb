// Stand-in for EntityFramework.Utilities (NuGet does not serve it here): the batch operations carried out through the
// caller's own context (Add / Attach with the named columns marked modified / Remove, then SaveChanges).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace EntityFramework.Utilities
{
    /// <summary>
    /// Changes are made through the change tracker and saved with one SaveChanges, which also saves
    /// anything else pending in the context; the real library bulk-copies inserts and updates and
    /// deletes with one DELETE statement, loading and tracking nothing.
    /// </summary>
    public class EFBatchOperation<TContext, T> : IEFBatchOperationBase<TContext, T>, IEFBatchOperationFiltered<TContext, T>
        where TContext : DbContext
        where T : class
    {
        private readonly TContext context;
        private readonly IDbSet<T> set;
        private Expression<Func<T, bool>> predicate;

        public EFBatchOperation(TContext context, IDbSet<T> set)
        {
            this.context = context ?? throw new ArgumentNullException(nameof(context));
            this.set = set ?? context.Set<T>();
        }

        /// <summary>
        /// connection and batchSize are ignored here and in UpdateAll; the real library uses them
        /// for its bulk copy.
        /// </summary>
        public void InsertAll<TEntity>(IEnumerable<TEntity> items, DbConnection connection = null, int? batchSize = null) where TEntity : class, T
        {
            if (items == null) return;
            var liste = items.ToList();
            if (liste.Count == 0) return;
            foreach (var item in liste)
                set.Add(item);
            context.SaveChanges();
        }

        public void UpdateAll<TEntity>(IEnumerable<TEntity> items, Action<UpdateSpecification<TEntity>> updateSpecification, DbConnection connection = null, int? batchSize = null) where TEntity : class, T
        {
            if (items == null) return;
            var spec = new UpdateSpecification<TEntity>();
            updateSpecification?.Invoke(spec);
            var kolonlar = (spec.Properties ?? new Expression<Func<TEntity, object>>[0]).Select(KolonAdi).ToList();
            if (kolonlar.Count == 0) throw new ArgumentException("UpdateAll needs at least one column (ColumnsToUpdate).");

            var liste = items.ToList();
            if (liste.Count == 0) return;
            foreach (var item in liste)
            {
                var entry = context.Entry<T>(item);
                if (entry.State == EntityState.Detached)
                {
                    set.Attach(item);
                    entry = context.Entry<T>(item);
                }
                if (entry.State == EntityState.Added || entry.State == EntityState.Deleted) continue;
                foreach (var kolon in kolonlar)
                    entry.Property(kolon).IsModified = true;
            }
            context.SaveChanges();
        }

        public IEFBatchOperationFiltered<TContext, T> Where(Expression<Func<T, bool>> predicate)
        {
            this.predicate = predicate;
            return this;
        }

        public int Delete()
        {
            var silinecekler = (predicate == null ? set : set.Where(predicate)).ToList();
            foreach (var item in silinecekler)
                set.Remove(item);
            if (silinecekler.Count > 0)
                context.SaveChanges();
            return silinecekler.Count;
        }

        private static string KolonAdi<TEntity>(Expression<Func<TEntity, object>> ifade)
        {
            Expression govde = ifade.Body;
            if (govde is UnaryExpression u && (u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked))
                govde = u.Operand;
            if (govde is MemberExpression m)
                return m.Member.Name;
            throw new ArgumentException("ColumnsToUpdate takes plain property expressions such as c => c.NAME: " + ifade);
        }
    }
}
