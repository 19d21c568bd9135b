/*
 * Task for the "qvw_field" type, holding table and field name pairs as QvwTableField entries,
 * empty by default.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class QvwFieldTestTask : TestTask
    {
        [DataMember(Name = "fields")] public List<QvwTableField> Fields { get; set; } = new List<QvwTableField>();
    }
}
