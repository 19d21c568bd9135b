/*
 * TestTask subclass adding a field name and a LatestValue string, both null until set.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class QvdSymbolCountTest : TestTask
    {
        [DataMember(Name = "field")] public string Field { get; set; }

        [DataMember(Name = "latest_value")] public string LatestValue { get; set; }
    }
}
