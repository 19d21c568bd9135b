/*
 * Adds a lookup to the generic repository that finds TestCase documents by ProjectId.
 */
using LiteDB;
using SolreVex.Data.Models.RegTest;
using System.Collections.Generic;

namespace SolreVex.Data
{
    public class TestCaseRepository : Repository<TestCase>, ITestCaseRepository
    {
        public TestCaseRepository(IContext context) : base(context)
        {
            _context = context;
            _collection = _context.db.GetCollection<TestCase>(typeof(TestCase).Name);
        }

        public IEnumerable<TestCase> FindByProjectId(BsonValue projectId)
        {
            // ProjectId is compared with the string inside projectId, so the value passed must
            // hold a string.
            return _context.db.GetCollection<TestCase>(typeof(TestCase).Name).Find(x => x.ProjectId == projectId.AsString);
        }
    }
}
