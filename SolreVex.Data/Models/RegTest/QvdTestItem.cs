/*
 * Test item keyed by a file path: Name takes the file name through FileInfo, FullName returns the
 * raw path, and the graph uid lowercases it invariantly.
 */
using System.IO;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class QvdTestItem : TestItem
    {
        [DataMember(Name = "filename")] public string FileName { get; set; }

        public override string Name => new FileInfo(FileName).Name;

        public override string FullName => FileName;

        public override string GetGraphUid() => FullName.ToLowerInvariant();
    }
}
