/*
 * Test item that points to an external file by its path.
 */
using System.IO;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class ExternalTaskItem : TestItem
    {
        [DataMember(Name = "filename")] public string FileName { get; set; }

        public override string Name
        {
            // FileInfo keeps only the last path segment, so "tests\run.bat" gives "run.bat". A
            // null or empty FileName throws here.
            get { return new FileInfo(FileName).Name; }
        }

        public override string FullName
        {
            get { return FileName; }
        }

        public override string GetGraphUid()
        {
            // The graph uid is the full path in lower case.
            return FullName.ToLowerInvariant();
        }
    }
}
