/*
 * Lists the licensable parts of the product, grouped by prefix into source connectors, feature
 * modules and add-ons. StringEnumConverter makes the JSON carry the member name, for example
 * "Module_DataCatalog". Renaming a member therefore changes the serialized string, while
 * reordering changes only the numeric values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SolreVex.Data.Models {
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LicenseModules
    {
        Connector_QlikView, 
        Connector_QlikSense, 
        Connector_PowerBIService, 
        Connector_PowerBIReportService, 
        Connector_MSSQL, 
        Connector_SSIS,
        Connector_FileSystem,
        
        Module_Settings,
        Module_DependencyExplorer,
        Module_FieldExplorer,
        Module_Reports,
        Module_DataCatalog,
        Module_DQM,
        Module_DocScheduler,
        Module_FieldTracker,
        Module_Collibra,
        Module_ImportLineage,
        Module_NGAPI,
        
        Addon_QlikNPrinting,
        Addon_QlikSenseExtension,
        Addon_Theming
    }

}
