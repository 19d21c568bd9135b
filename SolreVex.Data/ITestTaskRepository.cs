/*
 * TestTask repository with a lookup by parent item id and an update of one task's sort order by
 * string id.
 */
using SolreVex.Data.Models.RegTest;
using System.Collections.Generic;
using LiteDB;

namespace SolreVex.Data {
    public interface ITestTaskRepository : IRepository<TestTask> {

        IEnumerable<TestTask> FindByItemId(BsonValue itemId);

        void UpdateSortOrder(string id, int sortOrder);

    }
}
