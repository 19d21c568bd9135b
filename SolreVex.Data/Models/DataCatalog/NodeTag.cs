/*
 * Data contract linking one tag string to a node through the node's uid, with a Guid as the tag
 * record's own id. Only the three DataMember properties are serialized, under their snake-case
 * names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolreVex.Data.Models.DataCatalog {
    [DataContract]
    public class NodeTag {
        [DataMember(Name = "id")]
        public Guid Id { get; set; }

        [DataMember(Name = "node_uid")]
        public string NodeUid { get; set; }

        [DataMember(Name = "tag")]
        public string Tag { get; set; }
    }
}
