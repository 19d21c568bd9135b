/*
 * Adds lookups to the generic repository that find JobExecution documents by state and by job id.
 * Both run on the collection cached by the base constructor.
 */
using SolreVex.Data.Models.Runner;
using System.Collections.Generic;

namespace SolreVex.Data
{
    public class JobExecutionRepository : Repository<JobExecution>, IJobExecutionRepository
    {
        public JobExecutionRepository(IContext context) :base (context)
        {
            _context = context;
        }

        public IEnumerable<JobExecution> GetAllRunningExecutions()
        {
            return _collection.Find(x => x.State == jobState.running);
        }

        public IEnumerable<JobExecution> GetExecutionsForJob(string jobId)
        {
            return _collection.Find(x => x.JobId == jobId);
        }
    }
}
