/*
 * One serialized field and value pair, held in an aggregation task's selection list.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    [DataContract]
    public class QvdAggregationSelection
    {
        [DataMember(Name = "field")] public string Field { get; set;  }
        [DataMember(Name = "value")] public string Value { get; set; }
    }
}
