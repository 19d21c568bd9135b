/*
 * Display view of a job: its id and title, start, end and scheduled times, state, result, message,
 * log file and progress, which starts null.
 */
using System;

namespace SolreVex.Data.Models.Runner
{
    public class JobOverviewDTO
    {
        public string JobId { get; set; }
        public string Title { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public DateTime? ScheduledAt { get; set; }
        public jobState State { get; set; }
        public IJobResult Result { get; set; }
        public string Message { get; set; }
        public string LogFile { get; set; }
        public JobProgress Progress { get; set; }
    }
}
