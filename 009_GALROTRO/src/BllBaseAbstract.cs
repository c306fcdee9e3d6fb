/*
 * A generic base for business classes whose data operations go through Repository over
 * JalmevexLisansEntities, built with BaseRepository.conStr. Immediate calls each create, use and
 * dispose their own repository. Queued calls share one repository that is created lazily and lives
 * until Save, which disposes it and clears the field. GetAll also records how many rows it
 * returned, for GetTotalRowCount.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO
{
    /// <summary>
    /// İş katmanı sınıflarının ortak tabanı. Anında çalışan işlemler (Add, Update, Delete, GetAll...) her çağrıda
    /// yeni bir bağlam açar ve hemen kaydeder; Add sonrası yeni kaydın ID değeri varlığın üzerindedir.
    /// AddOnly/UpdateOnly/DeleteOnly işlemleri sınıfın kendi bağlamında bekler ve Save() ile birlikte kaydedilir.
    /// </summary>
    public abstract class BllBaseAbstract<T> : IBllBase<T> where T : class
    {
        /// <summary>
        /// Null means nothing is queued. The first *Only call creates it through BekleyenIslemler,
        /// and Save disposes it and sets it back to null.
        /// </summary>
        private Repository _bekleyenIslemler;
        /// <summary>
        /// Only the GetAll overloads update this value; Count leaves it untouched.
        /// </summary>
        private int totalRowCount;

        protected BllBaseAbstract()
        {
        }

        protected Repository YeniRepository()
        {
            return new Repository(new JalmevexLisansEntities(BaseRepository.conStr));
        }

        protected Repository BekleyenIslemler
        {
            // The repository is created on first use and then reused by every later queued call
            // until Save.
            get { return _bekleyenIslemler ?? (_bekleyenIslemler = YeniRepository()); }
        }

        public bool Add(T entity)
        {
            using (Repository repository = YeniRepository())
                return repository.Add(entity) > 0;
        }

        public bool InsertAll(List<T> entity)
        {
            using (Repository repository = YeniRepository())
                return repository.InsertAll(entity) > 0;
        }

        public int UpdateAll(List<T> entities)
        {
            // A fresh repository is used here, not the queued one, so operations queued via
            // UpdateOnly are neither saved nor affected. All the entities go out in one Save, and
            // that count is returned.
            using (Repository repository = YeniRepository())
            {
                foreach (T entity in entities)
                    repository.UpdateOnly(entity);
                return repository.Save();
            }
        }

        public int DeleteAll(List<T> entities)
        {
            // As in UpdateAll, the deletes go out in a single Save on a separate repository.
            using (Repository repository = YeniRepository())
            {
                foreach (T entity in entities)
                    repository.DeleteOnly(entity);
                return repository.Save();
            }
        }

        public bool Delete(T entity)
        {
            using (Repository repository = YeniRepository())
                return repository.Delete(entity) > 0;
        }

        public bool Update(T entity)
        {
            using (Repository repository = YeniRepository())
                return repository.Update(entity) > 0;
        }

        public long Count()
        {
            using (Repository repository = YeniRepository())
                return repository.Count<T>();
        }

        public long Count(Expression<Func<T, bool>> expression)
        {
            using (Repository repository = YeniRepository())
                return repository.Count(expression);
        }

        public int GetTotalRowCount()
        {
            // Returns the row count of the last GetAll on this instance, or 0 if none has run.
            return totalRowCount;
        }

        public IList<T> GetAll()
        {
            using (Repository repository = YeniRepository())
            {
                IList<T> liste = repository.GetAll<T>();
                // A call returning 25 rows sets the count to 25, whatever filter was used.
                totalRowCount = liste.Count;
                return liste;
            }
        }

        public IList<T> GetAll(Expression<Func<T, bool>> expression)
        {
            using (Repository repository = YeniRepository())
            {
                IList<T> liste = repository.GetAll(expression);
                totalRowCount = liste.Count;
                return liste;
            }
        }

        public T GetByKey(object keyValue)
        {
            using (Repository repository = YeniRepository())
                return repository.GetByKey<T>(keyValue);
        }

        public bool DeleteByKey(object keyValue)
        {
            using (Repository repository = YeniRepository())
                return repository.DeleteByKey<T>(keyValue) > 0;
        }

        public void AddOnly(T entity)
        {
            // Queued AddOnly, UpdateOnly and DeleteOnly calls all share one repository, and none
            // reach the database until Save.
            BekleyenIslemler.AddOnly(entity);
        }

        public void DeleteOnly(T entity)
        {
            BekleyenIslemler.DeleteOnly(entity);
        }

        public void UpdateOnly(T entity)
        {
            BekleyenIslemler.UpdateOnly(entity);
        }

        public void DeleteOnlyByKey(object keyValue)
        {
            BekleyenIslemler.DeleteOnlyByKey<T>(keyValue);
        }

        public int Save()
        {
            // With nothing queued, Save returns 0 without opening a context.
            if (_bekleyenIslemler == null)
                return 0;
            try
            {
                return _bekleyenIslemler.Save();
            }
            finally
            {
                // The finally block runs even when Save throws, so queued operations are discarded
                // on failure, and the next *Only call starts a fresh repository.
                _bekleyenIslemler.Dispose();
                _bekleyenIslemler = null;
            }
        }
    }
}
