/*
 * Offers the same operations as IRepository, but the key type is the TStoreType parameter instead
 * of being fixed to BsonValue. Implementations must be disposable.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LiteDB;

namespace SolreVex.Data {
    public interface IRepositoryDynamic<TEntity, TStoreType> : IDisposable where TEntity : class {

        IEnumerable<TEntity> All();

        TEntity Find(TStoreType id);

        /// <summary>
        /// With the default skip of 0 and limit of int.MaxValue, every matching entity is returned.
        /// </summary>
        IEnumerable<TEntity> Find(Expression<Func<TEntity, bool>> predicate, int skip = 0, int limit = int.MaxValue);

        bool Delete(TStoreType id);

        void Insert(TEntity entity);

        void Update(TEntity entity);
    }

}
