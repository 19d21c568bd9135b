/*
 * Describes one kind of node attribute by its display Label, with the usual created and updated
 * audit fields; its Guid Id has the same type as NodeAttribute.TypeId.
 */
using System;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.DataCatalog
{
    [DataContract]
    public class NodeAttributeType
    {
        [DataMember(Name = "id")] public Guid Id { get; set; }
        [DataMember(Name = "label")] public string Label { get; set; }
        [DataMember(Name = "created")] public DateTime Created { get; set; }
        [DataMember(Name = "updated")] public DateTime Updated { get; set; }
        [DataMember(Name = "created_by")] public string CreatedBy { get; set; }
        [DataMember(Name = "updated_by")] public string UpdatedBy { get; set; }
    }
}
