/*
 * Settings for a package rule: categories for sources, transforms, destinations and unmapped data
 * or file sources, plus project and package include lists and an exclude list, each empty rather
 * than null on a new instance.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.Rules
{
    [DataContract]
    public class SsisRule : Rule
    {
        [DataMember(Name = "sourceCategory")] public CategoryRef SourceCategory { get; set; }
        [DataMember(Name = "transformCategory")] public CategoryRef TransformCategory { get; set; }
        [DataMember(Name = "destinationCategory")] public CategoryRef DestinationCategory { get; set; }
        [DataMember(Name = "unmappedDataSourceCategory")] public CategoryRef UnmappedDataSourceCategory { get; set; }
        [DataMember(Name = "unmappedFileSourceCategory")] public CategoryRef UnmappedFileSourceCategory { get; set; }
        [DataMember(Name = "includeProjects")] public List<string> IncludeProjects { get; set; } = new List<string>();
        [DataMember(Name = "includePackages")] public List<string> IncludePackages { get; set; } = new List<string>();

        [DataMember(Name = "exclude")] public List<string> Exclude { get; set; } = new List<string>();

        /// <summary>
        /// Starts true on a newly constructed instance, unlike the category settings, which start
        /// null.
        /// </summary>
        [DataMember(Name = "extractTransforms")]
        public bool ExtractTransforms { get; set; } = true;
    }
}
