/*
 * Generic data-access contract over A_MODEL: counts, list queries, key lookup, and add, update and
 * delete plus Save, for any reference type T.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MELVEREX.Model;

namespace MELVEREX
{
    public interface IRepository : IDisposable
    {
        A_MODEL GetContext();
        long Count<T>() where T : class;
        /// <summary>
        /// Filters are expression trees, so an implementation can translate them into a query
        /// instead of running them in memory.
        /// </summary>
        long Count<T>(Expression<Func<T, bool>> expression) where T : class;
        IList<T> GetAll<T>() where T : class;
        IList<T> GetAll<T>(Expression<Func<T, bool>> expression) where T : class;
        T GetByKey<T>(object keyValue) where T : class;
        int Add<T>(T entity) where T : class;
        int Update<T>(T entity) where T : class;
        int Delete<T>(T entity) where T : class;
        int Save();
    }
}
