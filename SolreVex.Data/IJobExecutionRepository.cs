/*
 * Repository of JobExecution records, with queries for the executions still running and for every
 * execution of one job by string id.
 */
using SolreVex.Data.Models.Runner;
using System.Collections.Generic;

namespace SolreVex.Data {
    public interface IJobExecutionRepository : IRepository<JobExecution> {


        IEnumerable<JobExecution> GetAllRunningExecutions();

        IEnumerable<JobExecution> GetExecutionsForJob(string jobId);

    }
}
