/*
 * Describes a named query under an integer container with an ordered list of GDPRQueryItem fields;
 * a new instance gets a fresh GUID string as Id and empty, non-null text and list defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.GDPR
{
    [DataContract]
    public class GDPRQuery
    {
        [DataMember(Name = "id")] public string Id { get; set; } = Guid.NewGuid().ToString();
        /// <summary>
        /// IsRequired makes deserialization fail when the container_id or name key is absent from
        /// the input.
        /// </summary>
        [DataMember(Name = "container_id", IsRequired = true)] public int ContainerId { get; set; }
        [DataMember(Name = "name", IsRequired = true)] public string Name { get; set; }
        [DataMember(Name = "description")] public string Description { get; set; } = string.Empty;
        [DataMember(Name = "owner")] public string Owner { get; set; } = string.Empty;
        [DataMember(Name = "process")] public string Process { get; set; } = string.Empty;
        [DataMember(Name = "fields")] public List<GDPRQueryItem> Fields { get; set; } = new List<GDPRQueryItem>();
    }
}
