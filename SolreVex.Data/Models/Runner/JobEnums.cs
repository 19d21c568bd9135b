/*
 * Job run states and schedule trigger kinds, both serialized as their member names through
 * StringEnumConverter.
 */
using LiteDB;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SolreVex.Data.Models.Runner
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum jobState
    {
        /// <summary>
        /// Only not_run is numbered explicitly, so queued is 1 and so on up to cancelled at 6.
        /// </summary>
        not_run = 0,
        queued,
        done,
        running,
        stopping,
        error,
        cancelled
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum triggerType
    {
        once,
        hourly,
        daily,
        weekly,
        monthly
    }
}
