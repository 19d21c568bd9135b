/*
 * Settings for this cloud rule: workspace, workspace type and report id filters, categories for
 * reports, dashboards, datasets, content and unmapped sources, and flags for what is extracted. On
 * a new instance WorkspaceAsTopLevel and ExtractPbixParts are true, IncludeContent and
 * ExtractPbixModel are false, and the lists are empty rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.Rules
{
    [DataContract]
    public class PowerBICloudRule : Rule
    {
        [DataMember(Name = "reportCategory")] public CategoryRef ReportCategory { get; set; }
        /// <summary>
        /// Keys here mix camelCase and snake_case, e.g. report_ids beside reportCategory, so input
        /// keys must match each name exactly.
        /// </summary>
        [DataMember(Name = "report_ids")] public List<string> ReportIds { get; set; } = new List<string>();
        [DataMember(Name = "dashboardCategory")] public CategoryRef DashboardCategory { get; set; }

        [DataMember(Name = "workspaces")] public List<string> Workspaces { get; set; } = new List<string>();

        /// <summary>
        /// Serialized as workspaceTypes, although the property is named WorkspacesTypes.
        /// </summary>
        [DataMember(Name = "workspaceTypes")] public List<string> WorkspacesTypes { get; set; } = new List<string>();

        [DataMember(Name = "datasetCategory")] public CategoryRef DataSetCategory { get; set; }

        [DataMember(Name = "workspaceAsTopLevel")]
        public bool WorkspaceAsTopLevel { get; set; } = true;

        [DataMember(Name = "include_content")] public bool IncludeContent { get; set; }

        [DataMember(Name = "extract_pbix_parts")]
        public bool ExtractPbixParts { get; set; } = true;

        [DataMember(Name = "extract_pbix_model")]
        public bool ExtractPbixModel { get; set; }

        [DataMember(Name = "contentCategory")] public CategoryRef ContentCategory { get; set; }
        [DataMember(Name = "unmappedDataSourceCategory")] public CategoryRef UnmappedDataSourceCategory { get; set; }
        [DataMember(Name = "unmappedFileSourceCategory")] public CategoryRef UnmappedFileSourceCategory { get; set; }
    }
}
