/*
 * Test task carrying an expression to evaluate, shown as "Evaluate Expression".
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class QvfExpressionTestTask : TestTask
    {
        [DataMember(Name = "expression")] public string Expression { get; set; }

        public override string Name
        {
            get { return "Evaluate Expression"; }
        }
    }
}
