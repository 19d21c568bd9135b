/*
 * Test task describing an aggregation over one field, which can be made distinct, along with a
 * list of field and value selections. The aggregation kind comes from FieldAggreagationType.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class QvdAggregationTestTask : TestTask
    {
        [DataMember(Name = "field")]
        public string Field { get; set; }

        [DataMember(Name = "distinct")]
        public bool Distinct { get; set; }
        
        [DataMember(Name = "selections")]
        public List<QvdAggregationSelection> Selections { get; set; } = new List<QvdAggregationSelection>();

        [DataMember(Name = "aggr_type")]
        public FieldAggreagationType AggregationType { get; set; }
    }
}
