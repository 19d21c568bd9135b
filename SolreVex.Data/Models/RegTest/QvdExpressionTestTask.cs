/*
 * Test task carrying one expression; it keeps the inherited display name.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class QvdExpressionTestTask : TestTask
    {
        [DataMember(Name = "expression")] public string Expression { get; set; }
    }
}
