/*
 * One run of a job: its own GUID id, the job id, a cancellation token string, optional start and
 * end times, state, result, log file and message.
 */
using System;

namespace SolreVex.Data.Models.Runner
{
    public class JobExecution
    {
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public string JobId { get; set; }
        public string CancellationToken { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public jobState State { get; set; }
        public IJobResult Result { get; set; }
        public string LogFile { get; set; }
        public string Message { get; set; }
    }
}
