/*
 * TestItem repository with a lookup by parent case id and an update of one item's sort order by
 * string id.
 */
using SolreVex.Data.Models.RegTest;
using System.Collections.Generic;
using LiteDB;

namespace SolreVex.Data {
    public interface ITestItemRepository : IRepository<TestItem> {

        IEnumerable<TestItem> FindByCaseId(BsonValue caseId);

        void UpdateSortOrder(string id, int sortOrder);

    }
}
