/*
 * Implements the generic repository over a single JalmevexLisansEntities context and reaches every
 * entity type through Set<T>. Update and Delete stage their change through UpdateOnly or
 * DeleteOnly, Add does the same Set.Add inline, and each then calls SaveChanges at once, whereas
 * the Only methods leave changes pending until Save. If saving fails, Add and Update detach the
 * entity before rethrowing, so a later Save does not try it again. The repository owns the
 * context, and Dispose disposes it along with the repository.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using OBVOTIX.Model;

namespace OBVOTIX
{
    public class Repository : IRepository, IDisposable
    {
        #region Fields
        private readonly JalmevexLisansEntities _context;
        private bool _disposed;
        #endregion

        #region Constructors
        /// <summary>
        /// A null context is rejected here, so the other methods use _context without checking it.
        /// </summary>
        public Repository(JalmevexLisansEntities context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));
            this._context = context;
        }

        public void Dispose()
        {
            DisposeObject(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeated Dispose calls do nothing; the context is disposed only
        /// when disposing is true, which Dispose passes.
        /// </summary>
        private void DisposeObject(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing && this._context != null)
                    this._context.Dispose();
                this._disposed = true;
            }
        }
        #endregion

        public JalmevexLisansEntities GetContext()
        {
            return this._context;
        }

        public long Count<T>() where T : class
        {
            // LongCount runs as a COUNT query on the database and returns a long, so counts above
            // int range do not overflow.
            return _context.Set<T>().LongCount();
        }

        public long Count<T>(Expression<Func<T, bool>> expression) where T : class
        {
            return _context.Set<T>().LongCount(expression);
        }

        public IList<T> GetAll<T>() where T : class
        {
            return _context.Set<T>().ToList();
        }

        public IList<T> GetAll<T>(Expression<Func<T, bool>> expression) where T : class
        {
            // The expression is translated into the SQL query, and ToList runs it at once; the
            // entities returned are tracked by the context.
            return _context.Set<T>().Where(expression).ToList();
        }

        /// <summary>
        /// Kaydı ekler ve hemen kaydeder; kimlik (ID) değeri varlığın üzerine yazılır.
        /// </summary>
        public int Add<T>(T entity) where T : class
        {
            try
            {
                _context.Set<T>().Add(entity);
                // Returns the number of state entries written, which also counts related objects
                // that were added together with the entity.
                return _context.SaveChanges();
            }
            catch
            {
                // Detaching takes the entity back out of the Added state that Set.Add gave it, so
                // a later Save on the same context does not insert it again.
                Detach(entity);
                throw;
            }
        }

        public void AddOnly<T>(T entity) where T : class
        {
            _context.Set<T>().Add(entity);
        }

        public int Update<T>(T entity) where T : class
        {
            try
            {
                UpdateOnly(entity);
                return _context.SaveChanges();
            }
            catch
            {
                Detach(entity);
                throw;
            }
        }

        /// <summary>
        /// Kaydı değişti olarak işaretler. Aynı anahtarlı başka bir nesne zaten takip ediliyorsa değerler onun üzerine aktarılır.
        /// </summary>
        public void UpdateOnly<T>(T entity) where T : class
        {
            DbEntityEntry<T> entry = _context.Entry(entity);
            // An entity this context already tracks only moves from Unchanged to Modified; Added,
            // Deleted or already Modified states are left unchanged.
            if (entry.State != EntityState.Detached)
            {
                if (entry.State == EntityState.Unchanged)
                    entry.State = EntityState.Modified;
                return;
            }

            // For a detached entity, an EntityKey is built from its key values and the qualified
            // set name Container.Set, so that another instance with the same key can be looked up
            // among the tracked objects.
            ObjectContext objectContext = ((IObjectContextAdapter)_context).ObjectContext;
            ObjectSet<T> set = objectContext.CreateObjectSet<T>();
            string setAdi = set.EntitySet.EntityContainer.Name + "." + set.EntitySet.Name;
            var key = objectContext.CreateEntityKey(setAdi, entity);
            if (objectContext.ObjectStateManager.TryGetObjectStateEntry(key, out ObjectStateEntry mevcut) && mevcut.Entity != null)
            {
                // Values are copied onto the tracked instance rather than attaching the second
                // object, because Entity Framework throws when two objects with the same key are
                // tracked at once.
                _context.Entry(mevcut.Entity).CurrentValues.SetValues(entity);
                _context.Entry(mevcut.Entity).State = EntityState.Modified;
            }
            else
            {
                // Setting Modified on a detached entity attaches it and marks every property as
                // changed, so the whole row is written on save.
                entry.State = EntityState.Modified;
            }
        }

        public int Delete<T>(T entity) where T : class
        {
            DeleteOnly(entity);
            return _context.SaveChanges();
        }

        public void DeleteOnly<T>(T entity) where T : class
        {
            // Remove throws for an entity the context does not track, so a detached entity is
            // replaced by the tracked instance with the same key when there is one, and is
            // attached first otherwise.
            if (_context.Entry(entity).State == EntityState.Detached)
            {
                ObjectContext objectContext = ((IObjectContextAdapter)_context).ObjectContext;
                ObjectSet<T> set = objectContext.CreateObjectSet<T>();
                var key = objectContext.CreateEntityKey(set.EntitySet.EntityContainer.Name + "." + set.EntitySet.Name, entity);
                if (objectContext.ObjectStateManager.TryGetObjectStateEntry(key, out ObjectStateEntry mevcut) && mevcut.Entity != null)
                    entity = (T)mevcut.Entity;
                else
                    _context.Set<T>().Attach(entity);
            }
            _context.Set<T>().Remove(entity);
        }

        public int Save()
        {
            return _context.SaveChanges();
        }

        public void Detach(object entity)
        {
            // A null entity is ignored, which lets the catch blocks call this without a check.
            if (entity != null)
                _context.Entry(entity).State = EntityState.Detached;
        }

        public T GetByKey<T>(object keyValue) where T : class
        {
            // Find returns an instance the context already tracks without a query and goes to the
            // database only otherwise; it yields null when no row has that key.
            return _context.Set<T>().Find(keyValue);
        }

        public int DeleteByKey<T>(object keyValue) where T : class
        {
            T entity = GetByKey<T>(keyValue);
            // A missing key returns 0 without calling SaveChanges.
            return entity == null ? 0 : Delete(entity);
        }

        public void DeleteOnlyByKey<T>(object keyValue) where T : class
        {
            T entity = GetByKey<T>(keyValue);
            if (entity != null)
                DeleteOnly(entity);
        }

        /// <summary>
        /// Listeyi tek işlemde ekler; başarılıysa 1, değilse 0 döner.
        /// </summary>
        public int InsertAll<T>(List<T> entities) where T : class
        {
            // An empty list still commits and returns 1. On any exception the transaction is
            // rolled back and each entity in the list is detached, so none of them stays queued
            // for a later Save. The exception is not rethrown, so 0 is the only sign of failure.
            using (DbContextTransaction ts = _context.Database.BeginTransaction())
            {
                try
                {
                    _context.Set<T>().AddRange(entities);
                    _context.SaveChanges();
                    ts.Commit();
                }
                catch (Exception)
                {
                    ts.Rollback();
                    foreach (T entity in entities)
                        Detach(entity);
                    return 0;
                }
            }
            return 1;
        }
    }
}
