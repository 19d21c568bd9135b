/*
 * Generic LiteDB repository that stores T in a collection named after the type's simple name,
 * through the database of the injected context, and that subclasses extend with queries. The
 * constructor caches the collection in _collection for subclasses. The methods here fetch it again
 * by name on each call, which reaches the same collection.
 */
using LiteDB;
using SolreVex.Data.Models.DataCatalog;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SolreVex.Data
{
    public class Repository<T> : IRepository<T> where T: class, new()
    {
        protected IContext _context;
        protected ILiteCollection<T> _collection;

        public Repository(IContext context)
        {
            _context = context;
            _collection = _context.db.GetCollection<T>(typeof(T).Name);
        }

        public IEnumerable<T> All()
        {
            return _context.db.GetCollection<T>(typeof(T).Name).FindAll();
        }

        public T Find(BsonValue id)
        {
            return _context.db.GetCollection<T>(typeof(T).Name).FindById(id);
        }

        public IEnumerable<T> Find(Expression<Func<T, bool>> predicate, int skip = 0, int limit = int.MaxValue)
        {
            return _context.db.GetCollection<T>(typeof(T).Name).Find(predicate, skip, limit);
        }

        /// <summary>
        /// Returns false when no document has that id.
        /// </summary>
        public bool Delete(BsonValue id)
        {
            return _context.db.GetCollection<T>(typeof(T).Name).Delete(id);
        }

        public void Insert(T entity)
        {
            _context.db.GetCollection<T>(typeof(T).Name).Insert(entity);
        }

        public void Update(T entity)
        {
            _context.db.GetCollection<T>(typeof(T).Name).Update(entity);
        }

        public void Dispose()
        {
        }
    }

}
