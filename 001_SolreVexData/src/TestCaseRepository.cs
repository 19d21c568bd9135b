using LiteDB;
using SolreVex.Data.Models.RegTest;

namespace SolreVex.Data
{
    public class TestCaseRepository : Repository<TestCase>, ITestCaseRepository
    {
        public TestCaseRepository(IContext context) : base(context)
        {
            _context = context;
            // Repeats what the base constructor already set, with the same type-named collection.
            _collection = _context.db.GetCollection<TestCase>(typeof(TestCase).Name);
        }
    }
}
