/*
 * Serializable record for one container: its id, required name, system and description, plus its
 * categories, connection remaps, groupings, connector settings, tags and a set of feature
 * switches. The switches cover unreferenced app handling, a printing connection, lineage export,
 * catalog sync after a build and full SQL parsing. Only members marked DataMember take part in
 * data-contract serialization, so the computed category ordering is never written out.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using SolreVex.Data.Connector;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class Container
    {
        [DataMember(Name = "id")] public int ContainerId { get; set; }

        /// <summary>
        /// The Required check rejects empty strings by default, so a new Container fails validation
        /// until Name is given a value.
        /// </summary>
        [Required]
        [DataMember(Name = "name")] public string Name { get; set; } = string.Empty;

        [DataMember(Name = "system")] public string System { get; set; } = string.Empty;

        [DataMember(Name = "description")] public string Description { get; set; } = string.Empty;

        [DataMember(Name = "categories")] public List<Category> Categories { get; set; } = new List<Category>();
        [DataMember(Name = "remaps")] public List<ConnectionRemap> Remaps { get; set; } = new List<ConnectionRemap>();

        [DataMember(Name = "groupings")] public List<Grouping> Groupings { get; set; } = new List<Grouping>();

        [DataMember(Name = "connector")] public ConnectorSetting Connector { get; set; }

        [DataMember(Name = "tags")] public List<string> Tags { get; set; } = new List<string>();

        [DataMember(Name = "add_sense_unreferenced")]
        public bool AddSenseUnreferenced { get; set; }

        [DataMember(Name = "process_sense_unreferenced")]
        public bool ProcessSenseUnreferenced { get; set; }

        [DataMember(Name = "np_enabled")] public bool NPrintingEnabled { get; set; }
        [DataMember(Name = "np_conn_str")] public string NPrintingConnectionString { get; set; }

        [DataMember(Name = "export_lineage_enabled")]
        public bool ExportLineageEnabled { get; set; }

        [DataMember(Name = "export_lineage_path")]
        public string ExportLineagePath { get; set; } = string.Empty;

        [DataMember(Name = "export_lineage_category_per_file")]
        public bool ExportLineageCategoryPerFile { get; set; }

        /// <summary>
        /// The property is SyncAfterBuild, but its serialized key is "sync_data_catalog".
        /// </summary>
        [DataMember(Name = "sync_data_catalog")]
        public bool SyncAfterBuild { get; set; }

        [DataMember(Name = "full_sql_parse")] public bool FullSqlParse { get; set; }

        /// <summary>
        /// Builds a new list on every read, so changing it leaves Categories untouched. Example:
        /// categories (layer 1, order 2, "B"), (layer 1, order 2, "A") and (layer 0, order 5, "C")
        /// come out as C, A, B.
        /// </summary>
        public List<Category> CategoriesSorted
        {
            get
            {
                return Categories.OrderBy(x => x.Layer).ThenBy(x => x.SortOrder).ThenBy(x => x.Name).ToList();
            }
        }
    }
}
