/*
 * Provides generic add, read, update, delete and count operations over one entity type, each
 * obtaining its repository from RepositoryOlustur. The immediate writers dispose their repository
 * after saving. A second repository, created lazily and kept per instance, collects AddOnly,
 * UpdateOnly, DeleteOnly and DeleteOnlyByKey changes until Save writes them together. Those queued
 * calls must therefore be made on the same instance that later calls Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK
{
    /// <summary>
    /// Her BLL_X sınıfının tabanı: T tablosu/görünümü üzerinde MELVEREX.Repository ile çalışır.
    /// Add/Update/Delete hemen kaydeder ve kayıt yazıldıysa true döner (Add, üretilen anahtarı nesnede bırakır).
    /// Her işlem kendi A_MODEL bağlamını açar (yazanlar işi bitince kapatır); böylece başka bir BLL'den ya da aynı BLL'in
    /// önceki GetAll'undan gelen nesne de güncellenip silinebilir. Okunan nesnelerin bağlamı açık kalır (tembel yükleme için).
    /// AddOnly/UpdateOnly/DeleteOnly ise nesnenin kendi bağlamında bekler, Save() ile birlikte yazılır.
    /// </summary>
    public abstract class BllBaseAbstract<T> : IBllBase<T> where T : class
    {
        /// <summary>
        /// Pending-changes repository of this instance, created on first use by BirikenIslemler and
        /// reused by every later queued call and by Save.
        /// </summary>
        private Repository birikenIslemler;
        /// <summary>
        /// Row count of the last GetAll on this instance; it stays 0 until one runs.
        /// </summary>
        private int toplamSatirSayisi;

        /// <summary>
        /// Every operation gets its repository here, so overriding this switches the context for
        /// all of them; a null connection string is passed as empty.
        /// </summary>
        protected virtual Repository RepositoryOlustur()
        {
            return new Repository(new A_MODEL(BaseRepository.conStr ?? string.Empty));
        }

        private Repository BirikenIslemler
        {
            get
            {
                if (birikenIslemler == null)
                    birikenIslemler = RepositoryOlustur();
                return birikenIslemler;
            }
        }

        public bool Add(T entity)
        {
            using (var repository = RepositoryOlustur())
                return repository.Add<T>(entity) > 0;
        }

        public bool Update(T entity)
        {
            using (var repository = RepositoryOlustur())
                return repository.Update<T>(entity) > 0;
        }

        public bool Delete(T entity)
        {
            using (var repository = RepositoryOlustur())
                return repository.Delete<T>(entity) > 0;
        }

        /// <summary>
        /// Null or empty input returns true without opening a context; otherwise all entities are
        /// added and written in a single SaveChanges.
        /// </summary>
        public bool InsertAll(List<T> entity)
        {
            if (entity == null || entity.Count == 0)
                return true;
            using (var repository = RepositoryOlustur())
            {
                var context = repository.GetContext();
                context.Set<T>().AddRange(entity);
                return context.SaveChanges() > 0;
            }
        }

        /// <summary>
        /// Each entity is attached as Modified, so all its columns are written. Returns the
        /// SaveChanges count, or 0 for null or empty input.
        /// </summary>
        public int UpdateAll(List<T> entities)
        {
            if (entities == null || entities.Count == 0)
                return 0;
            using (var repository = RepositoryOlustur())
            {
                var context = repository.GetContext();
                foreach (var entity in entities)
                    context.Entry(entity).State = System.Data.Entity.EntityState.Modified;
                return context.SaveChanges();
            }
        }

        /// <summary>
        /// Attaching before Remove lets entities read through other contexts be deleted here; all
        /// deletions go in one SaveChanges.
        /// </summary>
        public int DeleteAll(List<T> entities)
        {
            if (entities == null || entities.Count == 0)
                return 0;
            using (var repository = RepositoryOlustur())
            {
                var context = repository.GetContext();
                var set = context.Set<T>();
                foreach (var entity in entities)
                {
                    set.Attach(entity);
                    set.Remove(entity);
                }
                return context.SaveChanges();
            }
        }

        public long Count()
        {
            using (var repository = RepositoryOlustur())
                return repository.Count<T>();
        }

        public long Count(Expression<Func<T, bool>> expression)
        {
            using (var repository = RepositoryOlustur())
                return repository.Count<T>(expression);
        }

        /// <summary>
        /// Reflects only this instance's last GetAll call, not the Count methods.
        /// </summary>
        public int GetTotalRowCount()
        {
            return toplamSatirSayisi;
        }

        public IList<T> GetAll()
        {
            var liste = RepositoryOlustur().GetAll<T>();
            toplamSatirSayisi = liste.Count;
            return liste;
        }

        public IList<T> GetAll(Expression<Func<T, bool>> where)
        {
            var liste = RepositoryOlustur().GetAll<T>(where);
            toplamSatirSayisi = liste.Count;
            return liste;
        }

        public T GetByKey(object keyValue)
        {
            return RepositoryOlustur().GetByKey<T>(keyValue);
        }

        /// <summary>
        /// Loads and deletes within one context; a missing key returns false.
        /// </summary>
        public bool DeleteByKey(object keyValue)
        {
            using (var repository = RepositoryOlustur())
            {
                T entity = repository.GetByKey<T>(keyValue);
                if (entity == null)
                    return false;
                return repository.Delete<T>(entity) > 0;
            }
        }

        public void AddOnly(T entity)
        {
            BirikenIslemler.GetContext().Set<T>().Add(entity);
        }

        public void UpdateOnly(T entity)
        {
            BirikenIslemler.GetContext().Entry(entity).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// Attaches only when the entity is detached in the pending context, so one already tracked
        /// there, such as an entity loaded by DeleteOnlyByKey, is not attached twice.
        /// </summary>
        public void DeleteOnly(T entity)
        {
            var set = BirikenIslemler.GetContext().Set<T>();
            if (BirikenIslemler.GetContext().Entry(entity).State == System.Data.Entity.EntityState.Detached)
                set.Attach(entity);
            set.Remove(entity);
        }

        /// <summary>
        /// Loads through the pending repository so the entity is tracked where Save will delete it;
        /// an unknown key is ignored.
        /// </summary>
        public void DeleteOnlyByKey(object keyValue)
        {
            T entity = BirikenIslemler.GetByKey<T>(keyValue);
            if (entity != null)
                BirikenIslemler.GetContext().Set<T>().Remove(entity);
        }

        /// <summary>
        /// Writes every change queued by this instance's AddOnly, UpdateOnly, DeleteOnly and
        /// DeleteOnlyByKey calls and returns the repository's result.
        /// </summary>
        public int Save()
        {
            return BirikenIslemler.Save();
        }
    }
}
