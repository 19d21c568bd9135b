/*
 * Settings for a database extraction rule: which databases and schemas to include, which object
 * kinds to extract, and the categories for tables and views. On a new instance views, tables and
 * view dependencies are switched on, while type nodes, procedures and functions start off and both
 * categories are null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models.Rules
{
    [DataContract]
    public class DatabaseExtractRule : Rule
    {
        [DataMember(Name = "createTypeNodes")] public bool CreateTypeNodes { get; set; }

        [DataMember(Name = "extractProcedures")] public bool ExtractProcedures { get; set; }
        [DataMember(Name = "extractFunctions")] public bool ExtractFunctions { get; set; }
        [DataMember(Name = "tableCategory")] public CategoryRef TableCategory { get; set; }
        [DataMember(Name = "viewCategory")] public CategoryRef ViewCategory { get; set; }

        [DataMember(Name = "includeDatabases")]
        public List<string> IncludeDatabases { get; set; } = new List<string>();

        [DataMember(Name = "extractViews")] public bool ExtractViews { get; set; } = true;

        [DataMember(Name = "extractTables")] public bool ExtractTables { get; set; } = true;

        /// <summary>
        /// The serialized key is spelled createViewDependecies, unlike the property, so input must
        /// use that exact key to set it.
        /// </summary>
        [DataMember(Name = "createViewDependecies")]
        public bool CreateViewDependencies { get; set; } = true;

        [DataMember(Name = "schemaFilters")] public List<string> SchemaFilters { get; set; } = new List<string>();
    }
}
