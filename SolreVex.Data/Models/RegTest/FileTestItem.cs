/*
 * Test item for one file path: Name is the last path segment via FileInfo, FullName is the path
 * itself, and the graph uid is its invariant-lowercased form.
 */
using System.IO;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class FileTestItem : TestItem
    {
        [DataMember(Name = "filename")] public string FileName { get; set; }

        public override string Name => new FileInfo(FileName).Name;

        public override string FullName => FileName;

        public override string GetGraphUid() => FullName.ToLowerInvariant();
    }
}
