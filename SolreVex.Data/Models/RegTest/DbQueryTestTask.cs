/*
 * Test task carrying a query to run and a numeric limit, shown as "Run Query".
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class DbQueryTestTask : TestTask
    {
        [DataMember(Name = "query")] public string Query { get; set; }
        [DataMember(Name = "limit")] public int Limit { get; set; }

        public override string Name
        {
            get { return "Run Query"; }
        }
    }
}
