/*
 * Display view of a test job run: job and test case ids, title, start, end and scheduled times,
 * state, result and log file.
 */
using System;

namespace SolreVex.Data.Models.Runner
{
    public class TestOverviewDTO
    {
        public string JobId { get; set; }
        public string Title { get; set; }
        public string TestCaseId { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public DateTime? ScheduledAt { get; set; }
        public jobState State { get; set; }
        public IJobResult Result { get; set; }
        public string LogFile { get; set; }
        /// <summary>
        /// Progress starts as a new JobProgress, unlike JobOverviewDTO, where it starts null.
        /// </summary>
        public JobProgress Progress { get; set; } = new JobProgress();
    }
}
