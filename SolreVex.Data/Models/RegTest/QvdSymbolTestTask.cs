/*
 * Task for the "qvd_symbol" type with one field name, empty by default.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class QvdSymbolTestTask : TestTask
    {
        [DataMember(Name = "field")] public string Field { get; set; } = string.Empty;
    }
}
