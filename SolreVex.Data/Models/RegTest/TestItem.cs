/*
 * Abstract base for test items, read from JSON polymorphically: the nested converter inspects the
 * type key and creates the matching subclass. Each item belongs to a case through CaseId and lists
 * its tasks in Tasks, which LiteDB does not store, so stored tasks are tied to an item only by
 * TestTask.ItemId. Name and FullName fall back to Id unless a subclass overrides them, and every
 * subclass must supply GetGraphUid.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using LiteDB;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolreVex.Data.Models.RegTest
{
    [DataContract]
    [JsonConverter(typeof(TaskConverter))]
    public abstract class TestItem
    {
        private class TaskConverter : JsonCreationConverter<TestItem>
        {
            /// <summary>
            /// Compares the type string ordinally and case-sensitively, so "QVD", an unknown value
            /// or a missing type key all return null; a match returns a new, empty instance of that
            /// subclass.
            /// </summary>
            protected override TestItem Create(System.Type objectType, JObject jObject)
            {
                var type = jObject.Value<string>("type");
                if ("qvd".Equals(type))
                {
                    return new QvdTestItem();
                }

                if ("qvw".Equals(type))
                {
                    return new QvwTestItem();
                }

                if ("qvf".Equals(type))
                {
                    return new QvfTestItem();
                }

                if ("file".Equals(type))
                {
                    return new FileTestItem();
                }

                if ("baseline".Equals(type))
                {
                    return new BaseLineTestItem();
                }

                if ("database".Equals(type))
                {
                    return new DatabaseConnectionItem();
                }

                if ("assert".Equals(type))
                {
                    return new AssertTestItem();
                }

                return null;
            }
        }

        /// <summary>
        /// Each subclass picks its own graph key: the file-based items lowercase their path, while
        /// the app item returns AppId as is.
        /// </summary>
        public abstract string GetGraphUid();

        [DataMember(Name = "case_id")] public string CaseId { get; set; }

        /// <summary>
        /// Computed rather than stored, so BsonIgnore keeps it and FullName out of LiteDB
        /// documents.
        /// </summary>
        [DataMember(Name = "name")]
        [BsonIgnore]
        public virtual string Name => Id;

        [DataMember(Name = "fullname")]
        [BsonIgnore]
        public virtual string FullName => Id;

        [Required]
        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "description")] public string Description { get; set; }

        [DataMember(Name = "sort_order")] public int SortOrder { get; set; }

        [DataMember(Name = "id")] public string Id { get; set; } = ObjectId.NewObjectId().ToString();

        [DataMember(Name = "tasks")] [BsonIgnore] public List<TestTask> Tasks { get; set; } = new List<TestTask>();
    }
}
