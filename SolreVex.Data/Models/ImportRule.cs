/*
 * Extends Rule with the settings for an import. These cover the file format, separate node and
 * link files, and category references for imported items and for unmapped sources and targets.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class ImportRule : Rule
    {
        /// <summary>
        /// Csv is the first member, so a Fileformat that was never set reads as Csv.
        /// </summary>
        public enum ImportFileFormat
        {
            [DataMember(Name ="csv")]
            Csv,
            [DataMember(Name ="json")]
            Json
        }

        [DataMember(Name ="fileFormat")]
        public ImportFileFormat Fileformat { get; set; }

        [DataMember(Name = "importCategory")]
        public Rules.CategoryRef ImportCategory { get; set; }

        [DataMember(Name ="unmappedSourceCategory")]
        public Rules.CategoryRef UnmappedSourceCategory { get; set; }

        [DataMember(Name ="unmappedTargetCategory")]
        public Rules.CategoryRef UnmappedTargetCategory { get; set; }

        [DataMember(Name = "nodeFile")]
        public string NodeFile { get; set; } = string.Empty;

        [DataMember(Name = "linkFile")]
        public string LinkFile { get; set; } = string.Empty;

    }
}
