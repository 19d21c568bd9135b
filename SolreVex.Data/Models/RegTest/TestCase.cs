/*
 * Groups test items under a project named by ProjectId; a new instance gets a fresh LiteDB
 * ObjectId string as Id.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LiteDB;

namespace SolreVex.Data.Models.RegTest
{
    [DataContract]
    public class TestCase
    {
        [DataMember(Name = "name")] public string Name { get; set; }

        [DataMember(Name = "description")] public string Description { get; set; }

        [DataMember(Name = "project_id")] public string ProjectId { get; set; }
        [DataMember(Name = "id")] public string Id { get; set; } = ObjectId.NewObjectId().ToString();

        /// <summary>
        /// BsonIgnore keeps Items out of the stored case document, so a stored item is tied to its
        /// case only through TestItem.CaseId.
        /// </summary>
        [DataMember(Name = "items")] [BsonIgnore] public IEnumerable<TestItem> Items { get; set; } = new List<TestItem>();
    }
}
