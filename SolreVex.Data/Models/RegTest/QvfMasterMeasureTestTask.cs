/*
 * Test task that refers to a master measure by its id and title.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class QvfMasterMeasureTestTask : TestTask
    {
        [DataMember(Name = "measure_id")] public string MasterMeasureId { get; set; }
        [DataMember(Name = "measure_title")] public string MasterMeasureTitle  { get; set; }
        public override string Name
        {
            // Title "Sales" and id "m1" give: Evaluate master measure 'Sales' [m1]. A null part
            // prints as empty text.
            get { return "Evaluate master measure '" + MasterMeasureTitle + "' [" + MasterMeasureId + "]";  }
        }
    }
}
