/*
 * Test task holding an expression to assert; its display name is always "Assert Expression".
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    [DataContract]
    public class AssertExpressionAction : TestTask
    {
        [DataMember(Name = "expr")] public string Expression { get; set; }

        public override string Name
        {
            get { return "Assert Expression"; }
        }
    }
}
