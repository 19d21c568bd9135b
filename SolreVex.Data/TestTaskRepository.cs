/*
 * Stores TestTask documents in a collection named after the type, with its own create, read,
 * update and delete calls. It also reads an item's tasks ordered by Rank and rewrites one task's
 * Rank.
 */
using LiteDB;
using SolreVex.Data.Models.RegTest;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolreVex.Data
{
    public class TestTaskRepository : ITestTaskRepository
    {
        protected IContext _context;
        protected ILiteCollection<TestTask> _collection;

        public TestTaskRepository(IContext context)
        {
            _context = context;
            _collection = _context.db.GetCollection<TestTask>(typeof(TestTask).Name);
        }

        public IEnumerable<TestTask> All()
        {
            return _context.db.GetCollection<TestTask>(typeof(TestTask).Name).FindAll();
        }

        public TestTask Find(BsonValue id)
        {
            return _context.db.GetCollection<TestTask>(typeof(TestTask).Name).FindById(id);
        }

        public bool Delete(BsonValue id)
        {
            return _context.db.GetCollection<TestTask>(typeof(TestTask).Name).Delete(id);
        }

        public void Insert(TestTask entity)
        {
            _context.db.GetCollection<TestTask>(typeof(TestTask).Name).Insert(entity);
        }

        public void Update(TestTask entity)
        {
            _context.db.GetCollection<TestTask>(typeof(TestTask).Name).Update(entity);
        }

        public void Dispose()
        {

        }

        public IEnumerable<TestTask> FindByItemId(BsonValue itemId)
        {
            // Matches by ItemId in the database and sorts by Rank in memory; ItemId is compared
            // with the string inside itemId.
            return _context.db.GetCollection<TestTask>(typeof(TestTask).Name).Find(x => x.ItemId == itemId.AsString).OrderBy(x => x.Rank);
        }

        public void UpdateSortOrder(string id, int sortOrder)
        {
            // An unknown id gives null, and the next line then throws NullReferenceException.
            var item = this.Find(id);
            // The sort order is kept in Rank, the field FindByItemId orders by; for example,
            // setting 2 places the task after those with Rank 0 and 1.
            item.Rank = sortOrder;
            this.Update(item);
        }

        public IEnumerable<TestTask> Find(System.Linq.Expressions.Expression<Func<TestTask, bool>> predicate, int skip = 0, int limit = int.MaxValue)
        {
            return _context.db.GetCollection<TestTask>(typeof(TestTask).Name).Find(predicate, skip, limit);
        }
    }
}
