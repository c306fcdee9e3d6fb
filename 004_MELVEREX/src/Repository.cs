/*
 * Generic Entity Framework data access over one A_MODEL context that the repository receives at
 * construction and disposes in Dispose. Add, Update and Delete each call SaveChanges right away,
 * so each change is saved on its own, and Save commits anything else pending on the shared
 * context. Reads go through Set<T>() and materialise lists, so filter expressions are translated
 * and run in the database.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using MELVEREX.Model;

namespace MELVEREX
{
    /// <summary>A_MODEL üzerinde genel veri erişimi (DRANOREL.Repository ile aynı biçim).</summary>
    public class Repository : IRepository
    {
        /// <summary>
        /// Shared by every method and by callers of GetContext, so tracked entities and pending
        /// changes are common to all of them.
        /// </summary>
        private readonly A_MODEL _context;
        private bool _disposed;

        public Repository(A_MODEL context)
        {
            _context = context;
        }

        public A_MODEL GetContext()
        {
            return _context;
        }

        /// <summary>
        /// Runs as a database count; the int result is widened to long.
        /// </summary>
        public long Count<T>() where T : class
        {
            return _context.Set<T>().Count();
        }

        public long Count<T>(Expression<Func<T, bool>> expression) where T : class
        {
            return _context.Set<T>().Count(expression);
        }

        public IList<T> GetAll<T>() where T : class
        {
            return _context.Set<T>().ToList();
        }

        public IList<T> GetAll<T>(Expression<Func<T, bool>> expression) where T : class
        {
            return _context.Set<T>().Where(expression).ToList();
        }

        /// <summary>
        /// Find checks entities already tracked by the context first and queries the database only
        /// when none matches; it returns null when no row has the key.
        /// </summary>
        public T GetByKey<T>(object keyValue) where T : class
        {
            return _context.Set<T>().Find(keyValue);
        }

        public int Add<T>(T entity) where T : class
        {
            try
            {
                _context.Set<T>().Add(entity);
                return _context.SaveChanges();
            }
            catch
            {
                // On failure the entity is detached, so it is no longer Added and the next
                // SaveChanges on this shared context does not try to insert it again; the
                // exception is then rethrown unchanged.
                _context.Entry(entity).State = EntityState.Detached;
                throw;
            }
        }

        public int Update<T>(T entity) where T : class
        {
            try
            {
                // Marking the entity Modified attaches it when untracked and makes SaveChanges
                // write all its mapped properties, not only the changed ones.
                _context.Entry(entity).State = EntityState.Modified;
                return _context.SaveChanges();
            }
            catch
            {
                // Detaching keeps the failed update from being replayed by the next SaveChanges;
                // the caller's object is no longer tracked afterwards.
                _context.Entry(entity).State = EntityState.Detached;
                throw;
            }
        }

        public int Delete<T>(T entity) where T : class
        {
            // Remove needs a tracked entity, so one built outside this context is attached first;
            // with no catch here, a failed save leaves the entity tracked as Deleted.
            if (_context.Entry(entity).State == EntityState.Detached)
                _context.Set<T>().Attach(entity);
            _context.Set<T>().Remove(entity);
            return _context.SaveChanges();
        }

        public int Save()
        {
            return _context.SaveChanges();
        }

        public void Dispose()
        {
            // The flag makes repeated Dispose calls harmless; afterwards the context, including
            // any reference taken from GetContext, can no longer be used.
            if (!_disposed)
            {
                _context?.Dispose();
                _disposed = true;
            }
            GC.SuppressFinalize(this);
        }
    }
}
