/*
 * Base for test tasks, with a JSON converter that picks the concrete subclass from the type key. A
 * task points at its item through ItemId, is ordered by Rank, is switched on through Enabled, and
 * can reference other tasks through ReferencedTaskIds. Its display Name is derived from Type on
 * every read instead of being stored. Unlike TestItem this class is not abstract, so a plain
 * TestTask can also be created directly.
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
    public class TestTask
    {
        private class TaskConverter : JsonCreationConverter<TestTask>
        {
            /// <summary>
            /// Maps each supported type string to a new empty instance of its class by ordinal,
            /// case-sensitive comparison; a type key that is missing, null or spelled differently,
            /// e.g. "Exists", returns null, so a new task class needs its own branch here for this
            /// converter to create it.
            /// </summary>
            protected override TestTask Create(System.Type objectType, JObject jObject)
            {
                var type = jObject.Value<string>("type");
                if ("exists".Equals(type))
                {
                    return new ExistsTestTask();
                }

                if ("updated".Equals(type))
                {
                    return new UpdatedTestTask();
                }

                if ("qvd_field".Equals(type))
                {
                    return new QvdFieldTestTask();
                }

                if ("qvd_symbol".Equals(type))
                {
                    return new QvdSymbolTestTask();
                }

                if ("qvw_field".Equals(type))
                {
                    return new QvwFieldTestTask();
                }

                if ("qvd_record".Equals(type))
                {
                    return new QvdRecordTestTask();
                }

                if ("qvd_expr".Equals(type))
                {
                    return new QvdExpressionTestTask();
                }

                if ("qvd_aggr".Equals(type))
                {
                    return new QvdAggregationTestTask();
                }

                if ("qvf_expr".Equals(type))
                {
                    return new QvfExpressionTestTask();
                }

                if ("qvf_measure".Equals(type))
                {
                    return new QvfMasterMeasureTestTask();
                }

                if ("qvf_select".Equals(type))
                {
                    return new SelectTestTask();
                }

                if ("qvf_clear".Equals(type))
                {
                    return new ClearSelectionTestTask();
                }

                if ("db".Equals(type))
                {
                    return new DbQueryTestTask();
                }

                if ("run".Equals(type))
                {
                    return new RunProcessTestTask();
                }

                if ("assert_expr".Equals(type))
                {
                    return new AssertExpressionAction();
                }

                if ("assert_eq".Equals(type))
                {
                    return new AssertResultEqualAction();
                }

                if ("baseline_run".Equals(type))
                {
                    return new BaselineRunTask();
                }

                return null;
            }
        }

        /// <summary>
        /// Holds the id of a TestItem; it is the only link from a stored task to its item, since
        /// TestItem.Tasks is BsonIgnore.
        /// </summary>
        [DataMember(Name = "item_id")] public string ItemId { get; set; }

        /// <summary>
        /// Required for validation, and read both by the converter to pick the subclass and by
        /// GetName to build the label.
        /// </summary>
        [Required]
        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "rank")] public int Rank { get; set; }

        [DataMember(Name = "description")] public string Description { get; set; }

        /// <summary>
        /// Defaults to false, so a new task is disabled until this is set.
        /// </summary>
        [DataMember(Name = "enabled")] public bool Enabled { get; set; }

        [DataMember(Name = "inline_assert")] public bool AssertInline { get; set; }

        [DataMember(Name = "adv_expr")] public bool AdvancedExpression { get; set; }

        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        [DataMember(Name = "expected")] public string ExpectedResult { get; set; } = string.Empty;

        /// <summary>
        /// Each new instance gets a fresh ObjectId string; deserialized input carrying an id key
        /// replaces it.
        /// </summary>
        [DataMember(Name = "id")] public string Id { get; set; } = ObjectId.NewObjectId().ToString();

        [DataMember(Name = "refs")] public List<TaskReference> ReferencedTaskIds { get; set; } = new List<TaskReference>();

        /// <summary>
        /// Computed from Type on every read and kept out of LiteDB storage by BsonIgnore.
        /// </summary>
        [BsonIgnore]
        [DataMember(Name = "name")]
        public virtual string Name => GetName();

        /// <summary>
        /// Translates known type codes to labels: qvd_record gives QVD record count, qvd_expr and
        /// qvf_expr both give Expression, and any other code, such as db, is returned unchanged,
        /// including null.
        /// </summary>
        private string GetName()
        {
            switch (Type)
            {
                case "exists":
                    return "Item exists";
                case "updated":
                    return "Item updated";
                case "qvd_field":
                    return "Fields exist";
                case "qvd_symbol":
                    return "Symbols exists";
                case "qvw_field":
                    return "Fields exists";
                case "qvd_record":
                    return "QVD record count";
                case "qvd_expr":
                    return "Expression";
                case "qvd_aggr":
                    return "Field aggregation";
                case "qvf_expr":
                    return "Expression";
                default:
                    return Type;
            }
        }
    }
}
