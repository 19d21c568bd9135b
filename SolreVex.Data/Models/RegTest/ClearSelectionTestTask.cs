/*
 * Test task that clears selections, either in one field or in all fields.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    [DataContract]
    public class ClearSelectionTestTask : TestTask
    {
        [DataMember(Name = "field")] public string Field { get; set; } = string.Empty;

        public override string Name
        {
            get
            {
                // An empty Field means all fields. A null Field fails this check, and
                // string.Format prints it as blank in the field message.
                if (Field == string.Empty)
                {
                    return "Clear all selections";
                }

                return string.Format("Clear selections in field '{0}'", Field);
            }
        }
    }
}
