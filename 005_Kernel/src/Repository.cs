/*
 * Wraps an Entity Framework MELRAVEXEntities context with generic reads, writes and deletes for
 * any class type T. Most methods get the context from the inherited GetDbContext, run one LINQ
 * query or SaveChanges, and call ReleaseObjectContextIfNotReused in a finally block, so that step
 * runs whether the call succeeds or throws. The methods ending in Only change tracked state
 * without saving, and Save writes those changes later. The filtered GetAllPaged also stores the
 * filtered total in totalRowCount, which GetTotalRowCount reads afterwards. InsertAll bulk-copies
 * a list inside a TransactionScope and returns 1 or 0 instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using EntityFramework.BulkInsert.Extensions;
using System.Transactions;
using System.Data.SqlClient;

namespace DRANOREL
{
    public class Repository : BaseRepository, IRepository, IDisposable
    {
        #region Fields
        /// <summary>
        /// Set only on the Dispose path (disposing true), so a second Dispose call does nothing;
        /// the finalizer path leaves it false.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Holds the filtered total from the last filtered GetAllPaged call; it is 0 until such a
        /// call and is overwritten by each one.
        /// </summary>
        private int totalRowCount;

        #endregion

        #region Constructors
        /// <summary>
        /// Stores the caller's context in the inherited _context and sets _contextReused to true;
        /// Dispose later disposes this same context.
        /// </summary>
        public Repository(MELRAVEXEntities context)
        {
            this._context = context;
            _contextReused = true;
        }
        /// <summary>
        /// Disposes the context, then suppresses the finalizer because ~Repository has nothing left
        /// to do.
        /// </summary>
        public void Dispose()
        {
            DisposeObject(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only if Dispose was never called; passing false leaves the managed context alone,
        /// as in the standard dispose pattern, because it may already have been collected.
        /// </summary>
        ~Repository()
        {
            DisposeObject(false);
        }

        /// <summary>
        /// Only the disposing branch does work: it disposes _context when it is non-null and marks
        /// the repository disposed.
        /// </summary>
        private void DisposeObject(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (this._context != null)
                    {
                        this._context.Dispose();
                    }

                    this._disposed = true;
                }
            }
        }

        #endregion
		/// <summary>
		/// Returns the total stored by the last filtered GetAllPaged, for example 45 when 45 rows
		/// matched even if only 10 came back.
		/// </summary>
		public int GetTotalRowCount()
        {
            return totalRowCount;
        }

        public MELRAVEXEntities GetContext()
        {
            return this.GetDbContext();
        }
        public void ReleaseContext()
        {
            ReleaseObjectContextIfNotReused();
        }
        /// <summary>
        /// Counts every row of T in the database; the int from Count() widens to long before the
        /// finally block runs the release helper.
        /// </summary>
        public long Count<T>() where T : class
        {
            try
            {
                return this.GetDbContext().Set<T>().Count();
            }
            catch
            {
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }
        /// <summary>
        /// The predicate becomes the SQL WHERE clause; the filtered GetAllPaged also calls this
        /// overload to fill totalRowCount.
        /// </summary>
        public long Count<T>(Expression<Func<T, bool>> expression) where T : class
        {
            try
            {
                return this.GetDbContext().Set<T>().Count(expression);
            }
            catch
            {
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }
        /// <summary>
        /// ToList runs the query and copies the rows into memory before the finally block, so the
        /// list is complete before the release helper is called.
        /// </summary>
        public IList<T> GetAll<T>() where T : class
        {
            try
            {

                return this.GetDbContext().Set<T>().ToList();
            }
            catch
            {
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }

        /// <summary>
        /// Filters in the database and returns an empty list, not null, when nothing matches.
        /// </summary>
        public IList<T> GetAll<T>(Expression<Func<T, bool>> expression) where T : class
        {
            try
            {
                return this.GetDbContext().Set<T>().Where(expression).ToList<T>();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }

        /// <summary>
        /// Sorts the whole set, then skips startRowIndex rows and takes maximumRows; with
        /// startRowIndex 20 and maximumRows 10 it returns the 21st to 30th rows. The sort must come
        /// before Skip, because Entity Framework rejects Skip on an unordered query. This overload
        /// does not set totalRowCount.
        /// </summary>
        public IList<T> GetAllPaged<T>(Expression<Func<T, object>> sortExpression, int maximumRows, int startRowIndex)
            where T : class
        {
            try
            {
                return this.GetDbContext().Set<T>().OrderBy(sortExpression)
                    .Skip(startRowIndex)
                    .Take(maximumRows)
                    .ToList<T>();
            }
            catch
            {
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }
        /// <summary>
        /// Returns null when nothing matches; with several matches, no sort is applied, so which
        /// row comes back depends on database order.
        /// </summary>
        public T GetSingle<T>(Expression<Func<T, bool>> expression) where T : class
        {
            try
            {
                return this.GetDbContext().Set<T>().FirstOrDefault(expression);
            }
            catch
            {
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }
        /// <summary>
        /// Adds the entity and saves at once, returning the count from SaveChanges, which also
        /// includes any other pending changes. If a step throws, the entity is removed from the set
        /// and passed to Detach; errors from that cleanup are swallowed, and the original exception
        /// is rethrown.
        /// </summary>
        public int Add<T>(T entity) where T : class
        {
            try
            {
                var context = this.GetDbContext();
                context.Set<T>().Add(entity);
                return context.SaveChanges();
            }
            catch
            {
                try
                {
                    this.GetDbContext().Set<T>().Remove(entity);
                    this.Detach(entity);
                    entity = null;
                }
                catch
                {
                }
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }
        /// <summary>
        /// Only marks the entity as Added; it reaches the database when Save or another saving
        /// method calls SaveChanges. Failure cleanup is the same as in Add.
        /// </summary>
        public void AddOnly<T>(T entity) where T : class
        {
            try
            {

                this.GetDbContext().Set<T>().Add(entity);

            }
            catch
            {
                try
                {
                    this.GetDbContext().Set<T>().Remove(entity);
                    this.Detach(entity);
                    entity = null;
                }
                catch
                {
                }
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }
        /// <summary>
        /// Setting the state to Modified attaches an untracked entity and flags every property, so
        /// SaveChanges writes all columns, not only the edited ones.
        /// </summary>
        public int Update<T>(T entity) where T : class
        {
            try
            {
                var context = this.GetDbContext();
                context.Entry(entity).State = System.Data.Entity.EntityState.Modified;
                return context.SaveChanges();
            }
            catch
            {
                this.Detach(entity);
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }
        public void UpdateOnly<T>(T entity) where T : class
        {

        }
        /// <summary>
        /// Attach comes first because Remove throws for an entity this context does not track; this
        /// lets a detached instance with its key set be deleted.
        /// </summary>
        public int Delete<T>(T entity) where T : class
        {
            try
            {
                var context = this.GetDbContext();
                context.Set<T>().Attach(entity);
                context.Set<T>().Remove(entity);
                return context.SaveChanges();
            }
            catch
            {
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }
        /// <summary>
        /// Loads all matches into memory, marks each one Deleted and saves once; N matches give N
        /// deletes, and no matches with nothing else pending returns 0.
        /// </summary>
        public int Delete<T>(Expression<Func<T, bool>> expression) where T : class
        {
            try
            {
                DbContext context = this.GetDbContext();

                List<T> result = context.Set<T>().Where(expression).ToList<T>();

                foreach (T item in result)
                {
                    context.Set<T>().Remove(item);
                }

                return context.SaveChanges();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }

        /// <summary>
        /// Marks the entity for deletion without saving; Remove needs an entity this context
        /// already tracks, such as one from GetByKey.
        /// </summary>
        public void DeleteOnly<T>(T entity) where T : class
        {
            try
            {

                this.GetDbContext().Set<T>().Remove(entity);

            }
            catch
            {
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }
        /// <summary>
        /// Writes all pending Added, Modified and Deleted changes, such as those from AddOnly and
        /// DeleteOnly, and returns how many entries were written.
        /// </summary>
        public int Save()
        {
            try
            {
                return this.GetDbContext().SaveChanges();
            }
            catch
            {
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }

        public void Detach(object entity)
        {

        }

        /// <summary>
        /// Find checks the entities the context already tracks before querying the database, and
        /// returns null when no row has that key.
        /// </summary>
        public T GetByKey<T>(object keyValue) where T : class
        {

            return this.GetDbContext().Set<T>().Find(keyValue);

        }

        /// <summary>
        /// A key with no row passes null on to Delete, where Attach then throws.
        /// </summary>
        public int DeleteByKey<T>(object keyValue) where T : class
        {

            T entity = this.GetByKey<T>(keyValue);

            return this.Delete<T>(entity);

        }

        /// <summary>
        /// Does the same lookup as DeleteByKey but leaves the removal unsaved until a later Save.
        /// </summary>
        public void DeleteOnlyByKey<T>(object keyValue) where T : class
        {

            T entity = this.GetByKey<T>(keyValue);

            this.DeleteOnly<T>(entity);

        }

        /// <summary>
        /// The filter applies to both the page and the total: SortType.Ascending sorts ascending,
        /// and any other value sorts descending, before Skip and Take. With 45 matches,
        /// startRowIndex 40 and maximumRows 10, the list holds 5 rows and totalRowCount becomes 45.
        /// </summary>
        public IList<T> GetAllPaged<T, TKeyType>(Expression<Func<T, bool>> expression, Expression<Func<T, TKeyType>> sortExpression, SortType sortType, int maximumRows, int startRowIndex) where T : class
        {
            try
            {
                IList<T> list;
                var context = this.GetDbContext();

                if (sortType == SortType.Ascending)
                {
                    list= context.Set<T>().Where(expression).OrderBy(sortExpression)
                        .Skip(startRowIndex)
                        .Take(maximumRows)
                        .ToList<T>();
                }
                else
                {
                    list= context.Set<T>().Where(expression).OrderByDescending(sortExpression)
                        .Skip(startRowIndex)
                        .Take(maximumRows)
                        .ToList<T>();
                }
                // Set only after the page query succeeds, so a failed page fetch keeps the
                // previous total; the long is narrowed to int.
                totalRowCount = (int)Count<T>(expression);
                return list;
            }
            catch
            {
                throw;
            }
            finally
            {
                ReleaseObjectContextIfNotReused();
            }
        }
        
        /// <summary>
        /// The wpf flag chooses the context: true calls GetDbContextConfig with an empty string,
        /// and false calls the parameterless overload.
        /// </summary>
        public IList<T> GetAllConfig<T>(bool wpf) where T : class
        {
            if (wpf)
            {
                return this.GetDbContextConfig("").Set<T>().ToList();
            }
            else
            {
                return this.GetDbContextConfig().Set<T>().ToList();
            }

        }

        public IList<T> GetAllConfig<T>(Expression<Func<T, bool>> expression, bool wpf) where T : class
        {
            if (wpf)
            {
                return this.GetDbContextConfig("").Set<T>().Where(expression).ToList<T>();
            }
            else
            {
                return this.GetDbContextConfig().Set<T>().Where(expression).ToList<T>();
            }

        }
        /// <summary>
        /// Returns 1 on success and 0 on any exception, not a row count.
        /// </summary>
        public int InsertAll<T>(List<T> entities) where T : class
        {
            MELRAVEXEntities context = this.GetDbContext();
            try
            {
                // Opens the connection only when it is closed, so an already open connection is
                // reused.
                if (context.Database.Connection.State == System.Data.ConnectionState.Closed)
                    context.Database.Connection.Open();
                // If BulkInsert or SaveChanges throws, Complete is never reached, and disposing
                // the scope rolls the transaction back.
                using (TransactionScope ts = new TransactionScope())
                {
                    // CheckConstraints makes SQL Server check table constraints during the bulk
                    // copy, which it skips by default.
                    context.BulkInsert<T>(entities, new BulkInsertOptions() { SqlBulkCopyOptions = SqlBulkCopyOptions.CheckConstraints});
                    context.SaveChanges();
                    ts.Complete();
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }
    }
}
