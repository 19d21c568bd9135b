/*
 * Holds one typed text value attached to a catalog node: NodeUid names the node, TypeId selects
 * the attribute type, and the audit fields record who wrote it and when.
 */
using System;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.DataCatalog
{
    [DataContract]
    public class NodeAttribute
    {
        [DataMember(Name = "id")] public Guid Id { get; set; }
        /// <summary>
        /// TypeId is a Guid, the same type as NodeAttributeType.Id.
        /// </summary>
        [DataMember(Name = "type_id")] public Guid TypeId { get; set; }
        [DataMember(Name = "node_uid")] public string NodeUid { get; set; }
        [DataMember(Name = "text")] public string Text { get; set; }
        [DataMember(Name = "created")] public DateTime Created { get; set; }
        [DataMember(Name = "updated")] public DateTime Updated { get; set; }
        [DataMember(Name = "created_by")] public string CreatedBy { get; set; }
        [DataMember(Name = "updated_by")] public string UpdatedBy { get; set; }
    }
}
