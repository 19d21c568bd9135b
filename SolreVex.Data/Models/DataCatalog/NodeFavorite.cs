/*
 * Marks one catalog node, by NodeUid, as a favorite, recording who created the entry and when;
 * unlike the other catalog models it has no updated fields.
 */
using System;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.DataCatalog
{
    [DataContract]
    public class NodeFavorite
    {
        [DataMember(Name = "id")] public Guid Id { get; set; }
        [DataMember(Name = "node_uid")] public string NodeUid { get; set; }
        [DataMember(Name = "created")] public DateTime Created { get; set; }
        [DataMember(Name = "created_by")] public string CreatedBy { get; set; }
    }
}
