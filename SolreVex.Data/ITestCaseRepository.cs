/*
 * TestCase repository that adds a lookup of all cases belonging to one project id.
 */
using System.Collections.Generic;

using SolreVex.Data.Models.RegTest;
using LiteDB;

namespace SolreVex.Data {
    public interface ITestCaseRepository : IRepository<TestCase> {

        IEnumerable<TestCase> FindByProjectId(BsonValue projectId);

    }
}
