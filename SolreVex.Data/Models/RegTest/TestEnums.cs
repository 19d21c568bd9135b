/*
 * Enums for regression-test notifications, per-test outcomes and field aggregation, all serialized
 * as strings by StringEnumConverter.
 */
using LiteDB;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest {
    [JsonConverter(typeof(StringEnumConverter))]
    public enum NotificationType
    {
        [EnumMember(Value = "both")]
        Both,
        [EnumMember(Value = "none")]
        None,
        [EnumMember(Value = "success")]
        Success,
        [EnumMember(Value = "failure")]
        Failure
    };

    [JsonConverter(typeof(StringEnumConverter))]
    public enum TestState
    {
        /// <summary>
        /// Members without an EnumMember value (Passed, Failed, Warning and Pending) are written by
        /// their C# name, for example "Passed". The others use their Value, for example NotRun
        /// becomes "not_run".
        /// </summary>
        Passed,
        Failed,
        Warning,
        [EnumMember(Value = "not_run")]
        NotRun,
        Pending,
        [EnumMember(Value = "running")]
        Running,
        [EnumMember(Value = "cancelled")]
        Cancelled,
        [EnumMember(Value = "disabled")]
        Disabled
    }


    [JsonConverter(typeof(StringEnumConverter))]
    public enum FieldAggreagationType
    {
        /// <summary>
        /// These member names are lowercase, so their JSON strings are "count" and "sum".
        /// </summary>
        count,
        sum
    }


}
