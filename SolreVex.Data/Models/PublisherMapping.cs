/*
 * Maps a source value to a target and its UNC form. Each new instance gets a fresh Guid string as
 * its Id, so new mappings are distinct before anything is stored.
 */
using System;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class PublisherMapping
    {
        [DataMember(Name = "id")]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        [DataMember(Name="source")]
        public string Source { get; set; } = string.Empty;

        [DataMember(Name="target")]
        public string Target { get; set; } = string.Empty;

        [DataMember(Name = "target_unc")]
        public string TargetUNC { get; set; } = string.Empty;
    }
}
