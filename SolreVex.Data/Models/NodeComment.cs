/*
 * Holds a comment attached to a node, keyed both by NodeUid and by NodeId, with audit fields for
 * creation and the last update. The text fields start empty, while the audit names stay null and
 * the timestamps stay DateTime.MinValue until set.
 */
using System;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class NodeComment
    {
        [DataMember(Name ="id")]
        public int NodeCommentId { get; set; }

        [DataMember(Name ="container_id")]
        public int ContainerId { get; set; }

        [DataMember(Name = "node_uid")]
        public string NodeUid { get; set; }

        [DataMember(Name ="node_id")]
        public int NodeId { get; set; }

        /// <summary>
        /// Created and Updated are kept separately, so an edit can move Updated and leave Created
        /// as it was first set.
        /// </summary>
        [DataMember(Name ="created")]
        public DateTime Created { get; set; }

        [DataMember(Name ="updated")]
        public DateTime Updated { get; set; }

        [DataMember(Name ="created_by")]
        public string CreatedBy { get; set; }

        [DataMember(Name ="updated_by")]
        public string UpdatedBy { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; } = string.Empty;

        [DataMember(Name ="comment")]
        public string Comment { get; set; } = string.Empty;

    }
}
