/*
 * Rule subtype that describes a folder to scan: the category it feeds, a root path, include and
 * exclude lists, and whether subfolders are scanned and turned into levels.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SolreVex.Data.Connector;
using SolreVex.Data.Models.Rules;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class DirectoryRule : Rule
    {
        [DataMember(Name = "category")] public CategoryRef TargetCategory { get; set; }

        [DataMember(Name = "path")] public string Path { get; set; } = string.Empty;

        [DataMember(Name = "include")] public List<string> Include { get; set; } = new List<string>();

        [DataMember(Name = "exclude")] public List<string> Exclude { get; set; } = new List<string>();

        /// <summary>
        /// Both subfolder switches start as true, so a rule built in code scans subfolders unless
        /// it is told not to.
        /// </summary>
        [DataMember(Name = "scan_subfolders")] public bool ScanSubfolders { get; set; } = true;

        [DataMember(Name = "subfolders_as_levels")]
        public bool SubfoldersAsLevels { get; set; } = true;

        /// <summary>
        /// Declared as IEnumerable but starts as an empty List.
        /// </summary>
        [DataMember(Name = "alias")] public IEnumerable<string> Alias { get; set; } = new List<string>();
    }
}
