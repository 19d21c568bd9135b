/*
 * Holds two data contracts. SenseServerSettings carries the connection and loading options for a
 * server: endpoints, engine user, client certificate by store thumbprint or by file, session log
 * paths and the core metadata API. ContainerUpdateDTO carries the fields of a container update,
 * including its connector settings and feature switches. In SenseServerSettings every string and
 * list starts empty, so its members can be read on a new instance without null checks.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using SolreVex.Data.Connector;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class SenseServerSettings
    {
        [DataMember(Name ="enabled")]
        public bool Enabled { get; set; }

        [DataMember(Name = "qrs_location")]
        public string QrsLocation { get; set; } = string.Empty;

        [DataMember(Name = "engine_location")]
        public string EngineLocation { get; set; } = string.Empty;

        [DataMember(Name = "engine_user_directory")]
        public string EngineUserDirectory { get; set; } = string.Empty;

        /// <summary>
        /// The default of 1800000 applies to new instances, and its unit is fixed by whatever
        /// consumes it.
        /// </summary>
        [DataMember(Name = "engine_api_timeout")]
        public int EngineApiTimeout { get; set; } = 1800000;

        [DataMember(Name ="engine_user")]
        public string EngineUser { get; set; } = string.Empty;

        [DataMember(Name ="use_certificate_store")]
        public bool UseCertificateStore { get; set; }

        [DataMember(Name ="server_name")]
        public string ServerName { get; set; } = string.Empty;

        [DataMember(Name = "data_path")]
        public string DataPath { get; set; } = string.Empty;

        [DataMember(Name ="load_session_data")]
        public bool LoadSessionData { get; set; }

        [DataMember(Name = "client_cert_thumbprint")]
        public string ClientCertThumbprint { get; set; } = string.Empty;

        [DataMember(Name = "client_cert_path")]
        public string ClientCertPath { get; set; } = string.Empty;

        [DataMember(Name = "client_cert_password")]
        public string ClientCertPassword { get; set; } = string.Empty;

        /// <summary>
        /// UserSessionDays defaults to 30, the same value as KeepLogDays in GeneralSettings, but
        /// the two are set independently.
        /// </summary>
        [DataMember(Name = "user_session_days")]
        public int UserSessionDays { get; set; } = 30;

        [DataMember(Name ="session_log_paths")]
        public List<string> SessionLogPaths { get; set; } = new List<string>();

        [DataMember(Name = "create_user_nodes")]
        public bool CreateUserNodes { get; set; }

        /// <summary>
        /// CoreMetaDataApiUrl starts empty, so switching on UseCoreMetaDataApi alone leaves no URL
        /// set.
        /// </summary>
        [DataMember(Name = "use_core_api")]
        public bool UseCoreMetaDataApi { get; set; }

        [DataMember(Name = "core_api_url")]
        public string CoreMetaDataApiUrl { get; set; } = string.Empty;
    }

    [DataContract]
    public class ContainerUpdateDTO
    {
        [DataMember(Name = "id")]
        public int ContainerId { get; set; }

        /// <summary>
        /// Connector has no initializer and is null on a new instance.
        /// </summary>
        [DataMember(Name = "connector")]
        public ConnectorSetting Connector { get; set; }

        [DataMember(Name = "add_sense_unreferenced")]
        public bool AddSenseUnreferenced { get; set; }

        [DataMember(Name = "process_sense_unreferenced")]
        public bool ProcessSenseUnreferenced { get; set; }

        [DataMember(Name = "np_enabled")]
        public bool NPrintingEnabled { get; set; }

        /// <summary>
        /// This is the only string in this class without an initializer, so it is null, not empty,
        /// on a new instance.
        /// </summary>
        [DataMember(Name ="np_conn_str")]
        public string NPrintingConnectionString { get; set; }

        [DataMember(Name = "export_lineage_enabled")]
        public bool ExportLineageEnabled { get; set; }

        [DataMember(Name = "export_lineage_category_per_file")]
        public bool ExportLineageCategoryPerFile { get; set; }

        /// <summary>
        /// The property name SyncAfterBuild differs from its wire name sync_data_catalog, so search
        /// for both when tracing it.
        /// </summary>
        [DataMember(Name = "sync_data_catalog")]
        public bool SyncAfterBuild { get; set; }

        [DataMember(Name = "full_sql_parse")]
        public bool FullSqlParse { get; set; }

        /// <summary>
        /// Required rejects null and, by default, empty strings, so the empty initializer alone
        /// fails validation and a name must be sent.
        /// </summary>
        [DataMember(Name ="name")]
        [Required]
        public string Name { get; set; } = string.Empty;

        [DataMember(Name = "description")]
        public string Description { get; set; } = string.Empty;

        [DataMember(Name = "tags")]
        public List<string> Tags { get; set; } = new List<string>();

        [DataMember(Name = "export_lineage_path")]
        public string ExportLineagePath { get; set; } = string.Empty;
    }
}
