/*
 * Holds one category as a data contract with snake_case wire names. The category owns the rules
 * and tags attached to it and offers a sorted view of its rules.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class Category
    {
        [Required]
        [DataMember(Name = "name")]
        public string Name { get; set; } = string.Empty;

        [DataMember(Name = "id")]
        public int CategoryId { get; set; }

        [DataMember(Name = "container_id")]
        public int ContainerId { get; set; }

        [DataMember(Name = "layer")]
        public int Layer { get; set; }

        [DataMember(Name = "sort_order")]
        public int SortOrder { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; } = string.Empty;

        [DataMember(Name = "rules")]
        public List<Rule> Rules { get; set; } = new List<Rule>();

        [DataMember(Name = "tags")]
        public List<string> Tags { get; set; } = new List<string>();

        [DataMember(Name = "hide_apps")]
        public bool HideApplications { get; set; }

        [DataMember(Name  = "hide_empty_apps")]
        public bool HideEmptyApplications { get; set; }

        /// <summary>
        /// Builds a new list on every read and is not serialized, since it has no DataMember
        /// attribute. Rules are ordered by SortOrder, then by Name, so (2,A), (1,Z), (1,B) come
        /// back as B, Z, A. Editing the returned list leaves Rules unchanged.
        /// </summary>
        public List<Rule> RulesSorted => Rules.OrderBy(x => x.SortOrder).ThenBy(x => x.Name).ToList();
    }
}
