/*
 * Settings for an app rule: categories for apps, content and unmapped data or file sources, an
 * IncludeContent flag that starts false, and include and exclude lists by app id, stream and tag.
 * Each list starts empty rather than null, and all categories start null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.Rules
{
    [DataContract]
    public class SenseAppRule : Rule
    {
        [DataMember(Name = "appCategory")] public CategoryRef AppCategory { get; set; }

        [DataMember(Name = "contentCategory")] public CategoryRef ContentCategory { get; set; }
        [DataMember(Name = "unmappedDataSourceCategory")] public CategoryRef UnmappedDataSourceCategory { get; set; }
        [DataMember(Name = "unmappedFileSourceCategory")] public CategoryRef UnmappedFileSourceCategory { get; set; }

        [DataMember(Name = "include_content")] public bool IncludeContent { get; set; }

        /// <summary>
        /// Serialized as app_ids; ExcludeApplications likewise maps to exclude_app_ids, so the
        /// property names differ from the keys.
        /// </summary>
        [DataMember(Name = "app_ids")] public List<string> Applications { get; set; } = new List<string>();

        [DataMember(Name = "streams")] public List<string> Streams { get; set; } = new List<string>();

        [DataMember(Name = "tags")] public List<string> Tags { get; set; } = new List<string>();

        [DataMember(Name = "exclude_streams")] public List<string> ExcludeStreams { get; set; } = new List<string>();

        [DataMember(Name = "exclude_tags")] public List<string> ExcludeTags { get; set; } = new List<string>();

        [DataMember(Name = "exclude_app_ids")] public List<string> ExcludeApplications { get; set; } = new List<string>();
    }
}
