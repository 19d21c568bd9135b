/*
 * Serialized grouping definition with an id, name, description, path, a match pattern and a switch
 * for combining children; every string field starts empty rather than null.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class Grouping
    {
        [DataMember(Name = "id")] public int Id { get; set; }

        [DataMember(Name = "name")] public string Name { get; set; } = string.Empty;

        [DataMember(Name = "description")] public string Description { get; set; } = string.Empty;

        [DataMember(Name = "path")] public string Path { get; set; } = string.Empty;

        [DataMember(Name = "match_pattern")] public string MatchPattern { get; set; } = string.Empty;

        [DataMember(Name = "combine_children")]
        public bool CombineChildren { get; set; }
    }
}
