/*
 * Models a connector as a data contract: its identity, container, settings object and its lists of
 * rules, remaps, groupings and tags. Every list starts empty, so code building a new connector can
 * add entries without a null check.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using SolreVex.Data.Connector;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class Connector
    {
        [DataMember(Name = "id")]
        public string ConnectorId { get; set; }

        /// <summary>
        /// The type is free text, and nothing in this class limits its values.
        /// </summary>
        [DataMember(Name = "type")]
        public string ConnectorType { get; set; }

        [DataMember(Name = "container_id")]
        public int ContainerId { get; set; }

        [Required]
        [DataMember(Name = "name")]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Unlike the lists, Settings has no initializer and stays null on a new instance until it
        /// is assigned.
        /// </summary>
        [DataMember(Name = "settings")]
        public ConnectorSetting Settings { get; set; }

        [DataMember(Name = "system")]
        public string System { get; set; } = string.Empty;

        [DataMember(Name = "description")]
        public string Description { get; set; } = string.Empty;

        [DataMember(Name = "sort_order")]
        public int SortOrder { get; set; }

        [DataMember(Name = "rules")]
        public List<Rule> Rules { get; set; } = new List<Rule>();

        [DataMember(Name="remaps")]
        public List<ConnectionRemap> Remaps { get; set; } = new List<ConnectionRemap>();

        [DataMember(Name = "groupings")]
        public List<Grouping> Groupings { get; set; } = new List<Grouping>();

        [DataMember(Name = "tags")]
        public List<string> Tags { get; set; } = new List<string>();
    }
}
