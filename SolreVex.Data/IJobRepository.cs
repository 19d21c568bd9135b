/*
 * Job repository that can also change one job's sort order, looked up by id.
 */
using SolreVex.Data.Models.Runner;

namespace SolreVex.Data {
    public interface IJobRepository : IRepository<Job> {

        void UpdateSortOrder(string id, int sortOrder);

    }
}
