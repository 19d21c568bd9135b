/*
 * Test task that names a baseline test by id to run, shown as "Run Baseline Test".
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class BaselineRunTask : TestTask
    {
        [DataMember(Name = "baseline_id")] public string BaselineTestId { get; set; }

        public override string Name
        {
            get { return "Run Baseline Test"; }
        }
    }
}
