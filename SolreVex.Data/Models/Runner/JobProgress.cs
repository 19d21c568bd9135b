/*
 * Progress report with its own GUID id. Completion starts at 1 and LastUpdate starts at the local
 * construction time.
 */
using System;

namespace SolreVex.Data.Models.Runner
{
    public class JobProgress
    {
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public decimal Completion { get; set; } = 1;
        public string Title { get; set; }
        public DateTime LastUpdate { get; set; } = DateTime.Now;
        public string Phase { get; set; }
        public decimal PhaseCompletion { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// Updates only LastUpdate, to the current local time.
        /// </summary>
        public void Touch()
        {
            LastUpdate = DateTime.Now;
        }
    }
}
