/*
 * Rule subtype that adds one serialized string, named "special" in data contracts.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class AnotherRule : Rule
    {
        [DataMember(Name = "special")] public string Special { get; set; }
    }
}
