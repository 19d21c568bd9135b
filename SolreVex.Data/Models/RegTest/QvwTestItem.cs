/*
 * File-based test item: Name is the file name part via FileInfo, FullName is FileName as given,
 * and GetGraphUid lowercases that path with the invariant culture.
 */
using System.IO;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class QvwTestItem : TestItem
    {
        [DataMember(Name = "filename")] public string FileName { get; set; }

        public override string Name => new FileInfo(FileName).Name;

        public override string FullName => FileName;

        public override string GetGraphUid() => FullName.ToLowerInvariant();
    }
}
