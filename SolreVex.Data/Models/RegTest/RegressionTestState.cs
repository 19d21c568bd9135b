/*
 * States a regression test run can report. StringEnumConverter writes each member's EnumMember
 * value rather than its C# name, so NoModel serializes as "no_model" and "no_model" reads back as
 * NoModel. The Value string is the JSON contract, so changing it changes what clients receive.
 */
using LiteDB;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.RegTest {
    /*
     *  NOTE: ALWAYS USE LOWERCASE VALUE STRINGS SINCE THE UI ONLY HANDLES THOSE CORRECTLY!
     */

    [JsonConverter(typeof(StringEnumConverter))]
    public enum RegressionTestState {
        [EnumMember(Value = "pending")]Pending,
        [EnumMember(Value = "done")]Done,
        [EnumMember(Value = "passed")]Passed,
        [EnumMember(Value = "failed")]Failed,
        [EnumMember(Value = "error")]Error,
        [EnumMember(Value = "no_model")]NoModel,
        [EnumMember(Value = "generating_model")]GeneratingModel,
        [EnumMember(Value = "builing_baseline")]BuildingBaseline,
        [EnumMember(Value = "running")]Running,
        [EnumMember(Value = "cancelled")]Cancelled,
        [EnumMember(Value = "not_run")]NotRun
    }
}
