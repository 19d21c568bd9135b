using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    /// <summary>
    /// Task with the "qvd_record" type.
    /// </summary>
    public class QvdRecordTestTask : TestTask
    {
        /// <summary>
        /// No range check; negative values are accepted as given.
        /// </summary>
        [DataMember(Name = "records")] public int Records { get; set; }
    }
}
