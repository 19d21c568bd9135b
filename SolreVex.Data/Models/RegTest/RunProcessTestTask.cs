/*
 * Test task with process arguments and a timeout that defaults to 60, shown as "Run Process".
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class RunProcessTestTask : TestTask
    {
        [DataMember(Name = "args")] public string Arguments { get; set; }
        [DataMember(Name = "timeout")] public int Timeout { get; set; } = 60;

        public override string Name
        {
            get { return "Run Process"; }
        }
    }
}
