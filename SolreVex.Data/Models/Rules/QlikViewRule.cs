/*
 * Directory-based rule adding categories for apps, content and unmapped data or file sources, all
 * null until set, plus an ExtractContent flag that starts false.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.Rules
{
    [DataContract]
    public class QlikViewRule : DirectoryRule
    {
        [DataMember(Name = "appCategory")] public CategoryRef AppCategory { get; set; }

        [DataMember(Name = "extractContent")] public bool ExtractContent { get; set; }
        [DataMember(Name = "contentCategory")] public CategoryRef ContentCategory { get; set; }
        [DataMember(Name = "unmappedDataSourceCategory")] public CategoryRef UnmappedDataSourceCategory { get; set; }
        [DataMember(Name = "unmappedFileSourceCategory")] public CategoryRef UnmappedFileSourceCategory { get; set; }
    }
}
