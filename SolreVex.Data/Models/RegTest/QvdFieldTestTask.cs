/*
 * Task for the "qvd_field" type, carrying a list of field names that is empty rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class QvdFieldTestTask : TestTask
    {
        [DataMember(Name = "fields")] public List<string> Fields { get; set; } = new List<string>();
    }
}
