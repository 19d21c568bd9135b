/*
 * Test task that names two result ids, left and right, to compare for equality, shown as "Assert
 * Equal".
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class AssertResultEqualAction : TestTask
    {
        [DataMember(Name = "rhs_id")] public string RightId { get; set; }
        [DataMember(Name = "lhs_id")] public string LeftId { get; set; }

        public override string Name
        {
            get { return "Assert Equal"; }
        }
    }
}
