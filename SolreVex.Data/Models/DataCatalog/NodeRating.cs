/*
 * Stores one user's integer rating of a catalog node keyed by NodeUid; the model itself enforces
 * no range on Rating.
 */
using System;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.DataCatalog
{
    [DataContract]
    public class NodeRating
    {
        [DataMember(Name = "id")] public Guid Id { get; set; }
        [DataMember(Name = "node_uid")] public string NodeUid { get; set; }
        [DataMember(Name = "user")] public string User { get; set; }
        [DataMember(Name = "rating")] public int Rating { get; set; }
    }
}
