/*
 * Holds one text comment on a catalog node, keyed to the node by the NodeUid string and serialized
 * under snake_case keys, with created and updated times and the authors of each.
 */
using System;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.DataCatalog
{
    [DataContract]
    public class CatalogNodeComment
    {
        [DataMember(Name = "id")] public Guid Id { get; set; }
        [DataMember(Name = "node_uid")] public string NodeUid { get; set; }
        [DataMember(Name = "text")] public string Text { get; set; }
        [DataMember(Name = "created")] public DateTime Created { get; set; }
        [DataMember(Name = "updated")] public DateTime Updated { get; set; }
        [DataMember(Name = "created_by")] public string CreatedBy { get; set; }
        [DataMember(Name = "updated_by")] public string UpdatedBy { get; set; }
    }
}
