/*
 * Stores JobResult documents in a LiteDB collection named after the type. It offers the usual
 * create, read, update and delete calls plus a search by ContainerId, written out here rather than
 * inherited from the generic Repository.
 */
using SolreVex.Data.Models;
using System;
using System.Collections.Generic;

namespace SolreVex.Data
{
    public class JobResultRepository : IRepository<JobResult>
    {
        IContext _context;

        public JobResultRepository(IContext context)
        {
            _context = context;
        }

        public IEnumerable<JobResult> All()
        {
            return _context.db.GetCollection<JobResult>(typeof(JobResult).Name).FindAll();
        }

        public IEnumerable<JobResult> FindByContainer(int containerId)
        {
            // A container with no results gives an empty sequence.
            return _context.db.GetCollection<JobResult>(typeof(JobResult).Name).Find(x => x.ContainerId == containerId);
        }

        public JobResult Find(LiteDB.BsonValue id)
        {
            return _context.db.GetCollection<JobResult>(typeof(JobResult).Name).FindById(id);
        }

        public bool Delete(LiteDB.BsonValue id)
        {
            // Returns false when no document has that id.
            return _context.db.GetCollection<JobResult>(typeof(JobResult).Name).Delete(id);
        }

        public void Insert(JobResult entity)
        {
            _context.db.GetCollection<JobResult>(typeof(JobResult).Name).Insert(entity);
        }

        public void Update(JobResult entity)
        {
            _context.db.GetCollection<JobResult>(typeof(JobResult).Name).Update(entity);
        }

        /// <summary>
        /// Nothing is released here, because the database belongs to the context, not to this
        /// repository.
        /// </summary>
        public void Dispose()
        {
        }

        public IEnumerable<JobResult> Find(System.Linq.Expressions.Expression<Func<JobResult, bool>> predicate, int skip = 0, int limit = int.MaxValue)
        {
            return _context.db.GetCollection<JobResult>(typeof(JobResult).Name).Find(predicate, skip, limit);
        }
    }

}
