/*
 * Three serialized switches for documentation output: lineage, content, and showing fields that
 * have comments.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class DocumentationSettings
    {
        /// <summary>
        /// Code must use the spelling IncludeLienage; only the key reads "include_lineage".
        /// </summary>
        [DataMember(Name = "include_lineage")] public bool IncludeLienage { get; set; }

        [DataMember(Name = "include_content")] public bool IncludeContent { get; set; }

        [DataMember(Name = "show_field_with_comments")]
        public bool ShowFieldWithComments { get; set; }
    }
}
