/*
 * Test item for a named database connection. Both display names return the connection name, and
 * the graph uid is always empty.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class DatabaseConnectionItem : TestItem
    {
        [DataMember(Name = "connection_name")] public string ConnectionName { get; set; }

        [DataMember(Name = "connection_string")]
        public string ConnectionString { get; set; }

        public override string Name
        {
            // Null while no connection name is set.
            get { return ConnectionName; }
        }

        public override string FullName
        {
            get { return ConnectionName; }
        }

        public override string GetGraphUid()
        {
            return string.Empty;
        }
    }
}
