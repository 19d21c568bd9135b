/*
 * Test item identified by an app id rather than a path; both name properties render as AppName
 * [AppId], e.g. Sales [42], while the graph uid is AppId unchanged, without lowercasing.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest
{
    public class QvfTestItem : TestItem
    {
        [DataMember(Name = "connector_id")] public string ConnectorId { get; set; }
        [DataMember(Name = "app_id")] public string AppId { get; set; }

        [DataMember(Name = "app_name")] public string AppName { get; set; }

        public override string Name => $"{AppName} [{AppId}]";

        public override string FullName => $"{AppName} [{AppId}]";

        public override string GetGraphUid() => AppId;
    }
}
