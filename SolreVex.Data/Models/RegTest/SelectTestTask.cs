/*
 * Test task that selects one value in one field.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    [DataContract]
    public class SelectTestTask : TestTask
    {
        [DataMember(Name = "field")] public string Field { get; set; } = string.Empty;

        [DataMember(Name = "value")] public string Value { get; set; } = string.Empty;

        public override string Name
        {
            // Field "Region" and value "North" give: Select 'North' in field 'Region'.
            get { return string.Format("Select '{0}' in field '{1}'", Value, Field); }
        }
    }
}
