/*
 * Generic repository contract keyed by LiteDB's BsonValue, covering listing, lookup, filtering,
 * insert, update and delete. Implementations must be disposable.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LiteDB;

namespace SolreVex.Data {
    public interface IRepository<TEntity> : IDisposable where TEntity : class {

        IEnumerable<TEntity> All();

        TEntity Find(BsonValue id);

        /// <summary>
        /// With the default skip of 0 and limit of int.MaxValue, every matching entity is returned.
        /// </summary>
        IEnumerable<TEntity> Find(Expression<Func<TEntity, bool>> predicate, int skip = 0, int limit = int.MaxValue);

        bool Delete(BsonValue id);

        void Insert(TEntity entity);

        void Update(TEntity entity);

    }

}
