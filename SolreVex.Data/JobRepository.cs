/*
 * Generic repository for Job documents that can also rewrite one job's SortOrder.
 */
using SolreVex.Data.Models.Runner;

namespace SolreVex.Data
{
    public class JobRepository : Repository<Job>, IJobRepository
    {
        public JobRepository(IContext context) : base(context)
        {
            _context = context;
        }

        public void UpdateSortOrder(string id, int order)
        {
            // An unknown id gives null here, and the next line then throws NullReferenceException.
            var job = this.Find(id);
            job.SortOrder = order;
            this.Update(job);
        }
    }
}
