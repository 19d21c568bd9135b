/*
 * Task for the "updated" type, adding an integer Hours value with no range check.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class UpdatedTestTask : TestTask
    {
        [DataMember(Name = "hours")] public int Hours { get; set; }
    }
}
