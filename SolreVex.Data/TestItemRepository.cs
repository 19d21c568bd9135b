/*
 * Stores TestItem documents in a collection named after the type. It implements the create, read,
 * update and delete calls itself instead of inheriting them from the generic Repository. It also
 * reads a case's items in order and rewrites one item's SortOrder.
 */
using LiteDB;
using SolreVex.Data.Models.RegTest;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolreVex.Data
{
    public class TestItemRepository : ITestItemRepository
    {
        protected IContext _context;
        /// <summary>
        /// Cached in the constructor, but the methods below fetch the collection by name on each
        /// call.
        /// </summary>
        protected ILiteCollection<TestItem> _collection;

        public TestItemRepository(IContext context)
        {
            _context = context;
            _collection = _context.db.GetCollection<TestItem>(typeof(TestItem).Name);
        }

        public IEnumerable<TestItem> All()
        {
            return _context.db.GetCollection<TestItem>(typeof(TestItem).Name).FindAll();
        }

        public TestItem Find(BsonValue id)
        {
            return _context.db.GetCollection<TestItem>(typeof(TestItem).Name).FindById(id);
        }

        public bool Delete(BsonValue id)
        {
            return _context.db.GetCollection<TestItem>(typeof(TestItem).Name).Delete(id);
        }

        public void Insert(TestItem entity)
        {
            _context.db.GetCollection<TestItem>(typeof(TestItem).Name).Insert(entity);
        }

        public void Update(TestItem entity)
        {
            _context.db.GetCollection<TestItem>(typeof(TestItem).Name).Update(entity);
        }

        public void Dispose()
        {

        }

        public IEnumerable<TestItem> FindByCaseId(BsonValue caseId)
        {
            // Matches by CaseId in the database, then sorts in memory by ascending SortOrder;
            // items with equal SortOrder keep the order in which they were found.
            return _context.db.GetCollection<TestItem>(typeof(TestItem).Name).Find(x => x.CaseId == caseId.AsString).OrderBy(x => x.SortOrder);
        }

        public void UpdateSortOrder(string id, int sortOrder)
        {
            // A string converts to BsonValue, so this call binds to the id overload; an unknown id
            // gives null, and the next line then throws NullReferenceException.
            var item = this.Find(id);
            item.SortOrder = sortOrder;
            this.Update(item);
        }

        public IEnumerable<TestItem> Find(System.Linq.Expressions.Expression<Func<TestItem, bool>> predicate, int skip = 0, int limit = int.MaxValue)
        {
            return _context.db.GetCollection<TestItem>(typeof(TestItem).Name).Find(predicate, skip, limit);
        }
    }
}
