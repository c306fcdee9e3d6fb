/*
 * Defines the data operations that generic business classes expose for a reference type T: single
 * and list-based add, update and delete; lookup and delete by key; plain and expression-filtered
 * counts and reads; the row total used for paging; Only variants of add, update and delete; and a
 * Save returning int.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace GALROTRO
{
    public interface IBllBase<T> where T : class
    {
        bool Add(T entity);
        bool InsertAll(List<T> entity);

        int UpdateAll(List<T> entities);

        int DeleteAll(List<T> entities);

        bool Delete(T entity);

        bool Update(T entity);

        long Count();

        /// <summary>
        ///     Tüm Kayıt Sayısını sayfa yapısı için yollar
        /// </summary>
        /// <returns></returns>
        int GetTotalRowCount();

        IList<T> GetAll();

        T GetByKey(object keyValue);

        bool DeleteByKey(object keyValue);

        void AddOnly(T entity);

        void DeleteOnly(T entity);

        void UpdateOnly(T entity);

        void DeleteOnlyByKey(object keyValue);

        int Save();

        long Count(Expression<Func<T, bool>> expression);

        IList<T> GetAll(Expression<Func<T, bool>> expression);
    }
}
