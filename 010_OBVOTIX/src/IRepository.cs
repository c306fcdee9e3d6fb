/*
 * Declares the generic data-access contract over the JalmevexLisansEntities context for any
 * reference type T. Add, Update and Delete return an int from an immediate save, while the
 * AddOnly, UpdateOnly and DeleteOnly variants only stage a change until Save is called;
 * implementations are disposable and release the context.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using OBVOTIX.Model;

namespace OBVOTIX
{
    public interface IRepository : IDisposable
    {
        JalmevexLisansEntities GetContext();
        long Count<T>() where T : class;
        long Count<T>(Expression<Func<T, bool>> expression) where T : class;
        IList<T> GetAll<T>() where T : class;
        IList<T> GetAll<T>(Expression<Func<T, bool>> expression) where T : class;
        int Add<T>(T entity) where T : class;
        void AddOnly<T>(T entity) where T : class;
        int Update<T>(T entity) where T : class;
        void UpdateOnly<T>(T entity) where T : class;
        int Delete<T>(T entity) where T : class;
        void DeleteOnly<T>(T entity) where T : class;
        int Save();
        void Detach(object entity);
        T GetByKey<T>(object keyValue) where T : class;
        int DeleteByKey<T>(object keyValue) where T : class;
        void DeleteOnlyByKey<T>(object keyValue) where T : class;
        int InsertAll<T>(List<T> entities) where T : class;
    }
}
