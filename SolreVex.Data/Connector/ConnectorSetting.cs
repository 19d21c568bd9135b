/*
 * Describes one configured connection to a source system as a JSON-bound settings object. A shared
 * base class holds the name, type, server and tagging fields, and each supported source has a
 * subclass with its own options. Deserializing to the base type goes through the nested converter,
 * which reads the JSON "type" string and returns the matching subclass, so that value decides
 * which fields can be bound. GetConnectorType works the other way at runtime, mapping the stored
 * Type string back to a ConnectorTypes member through the enum's Display names. Because the
 * classes are DataContracts, Newtonsoft serializes only DataMember properties, each under its
 * DataMember name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolreVex.Data.Connector {
    [DataContract]
    [JsonConverter(typeof(ConnectorSettingsConverter))]
    public abstract class ConnectorSetting {

        /// <summary>
        /// The Display names hold the strings that GetConnectorType compares with Type. This enum
        /// is not a DataMember, so it never appears in the JSON itself.
        /// </summary>
        public enum ConnectorTypes {
           // Qlik
           [Display(Name = "qlik_qlikview")]
           QlikView,
           [Display(Name = "qlik_sense")]
           QlikSense,
           [Display(Name = "qlik_nprinting")]
           QlikNPrinting,

           // MSSQL
           [Display(Name = "mssql")]
           MSSQL,
           [Display(Name = "ssis")]
           SSIS,

           // PowerBI
           [Display(Name = "powerbi_service")]
           PowerBIService,
           [Display(Name = "powerbi_reportserver")]
           PowerBIReportServer,

           // FileSystem 
           [Display(Name = "file_system")]
           FileSystem,
           [Display(Name = "import")]
           Import,

           /// <summary>
           /// Undefined is the fallback GetConnectorType returns when no Display name equals Type.
           /// A Type of exactly "undefined" also resolves to it through the normal match.
           /// </summary>
           [Display(Name = "undefined")]
           Undefined

        }

        /// <summary>
        /// Required is a data annotation and only takes effect where validation is run. Name and
        /// Type have no initializer, so they stay null until they are set or bound.
        /// </summary>
        [Required]
        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// GetConnectorType keys on this string, so "mssql", for example, resolves to MSSQL. The
        /// converter reads the same JSON property to choose the subclass.
        /// </summary>
        [Required]
        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "server_name")]
        public string ServerName { get; set; }

        [DataMember(Name = "server_fqdn")]
        public string ServerFQDN { get; set; }

        [DataMember(Name = "server_ip")]
        public string ServerIp { get; set; }

        /// <summary>
        /// Delegates to the GetName extension on the enum value. The converter compares the result
        /// with the JSON "type" value using case-sensitive string Equals, which is false for a null
        /// argument.
        /// </summary>
        public static string GetJsonId(ConnectorTypes type) {
            return type.GetName();
        }

        /// <summary>
        /// Create only chooses the concrete class from the "type" property and returns a new, empty
        /// instance of it. No other member of the JObject is read here.
        /// </summary>
        private class ConnectorSettingsConverter : JsonCreationConverter<ConnectorSetting>
        {
            protected override ConnectorSetting Create(Type objectType, JObject jObject)
            {
                // Value<string> yields null when "type" is absent, so no branch below matches and
                // the exception is thrown.
                var connectorTypeId = jObject.Value<string>("type");

                // The ids are tested one member at a time, and the first equal id decides the
                // subclass.
                if (ConnectorSetting.GetJsonId(ConnectorTypes.QlikView).Equals(connectorTypeId))
                    return new QlikViewConnectorSettings();

                if (ConnectorSetting.GetJsonId(ConnectorTypes.QlikSense).Equals(connectorTypeId))
                    return new QlikSenseConnectorSettings();

                if (ConnectorSetting.GetJsonId(ConnectorTypes.QlikNPrinting).Equals(connectorTypeId))
                    return new QlikNPrintingConnectorSettings();

                if (ConnectorSetting.GetJsonId(ConnectorTypes.MSSQL).Equals(connectorTypeId))
                    return new SqlServerConnectorSettings();

                if (ConnectorSetting.GetJsonId(ConnectorTypes.SSIS).Equals(connectorTypeId))
                    return new SsisConnectorSettings();

                if (ConnectorSetting.GetJsonId(ConnectorTypes.PowerBIService).Equals(connectorTypeId))
                    return new PowerBICloudConnectorSettings();

                if (ConnectorSetting.GetJsonId(ConnectorTypes.FileSystem).Equals(connectorTypeId))
                    return new FileSystemConnectorSettings();

                if (ConnectorSetting.GetJsonId(ConnectorTypes.Import).Equals(connectorTypeId))
                    return new ImportConnectorSettings();

                // Any id without a branch above ends here, so deserializing such a document as a
                // ConnectorSetting fails instead of yielding an object.
                throw new Exception("Unsupported connector type " + connectorTypeId);
            }

        }

        /// <summary>
        /// System, Domain, Tags and ServerDNSNames have initializers, so a freshly constructed
        /// instance holds empty strings and empty lists here rather than null.
        /// </summary>
        [Required]
        [DataMember(Name = "system")]
        public string System { get; set; } = string.Empty;

        [DataMember(Name = "domain")]
        public string Domain { get; set; } = string.Empty;

        [DataMember(Name = "tags")]
        public List<string> Tags { get; set; } = new List<string>();

        [DataMember(Name = "server_dns_names")]
        public List<string> ServerDNSNames { get; set; } = new List<string>();

        /// <summary>
        /// Scans every public field of ConnectorTypes by reflection on each call and keeps the
        /// first one whose DisplayAttribute Name equals Type exactly. It then parses that field's
        /// name back into the enum. For example, Type "ssis" matches the field SSIS, and
        /// TryParse("SSIS") gives ConnectorTypes.SSIS. A null, unknown or differently cased Type
        /// matches nothing and yields Undefined.
        /// </summary>
        public ConnectorTypes GetConnectorType()
        {
            // Enum members are exposed as public static fields, so filtering on Field drops the
            // methods inherited from Enum. Any field without a DisplayAttribute is skipped by the
            // null check below.
            var fields = typeof(ConnectorTypes).GetTypeInfo().GetMembers().Where(member => {
                return member.MemberType == MemberTypes.Field;
            }).ToList();

            foreach (var field in fields)
            {
                var att = field.GetCustomAttribute(typeof(DisplayAttribute), false) as DisplayAttribute;
                if (att != null && att.Name == Type)
                {
                    // The parsed text is the field's own name, so for a member field this succeeds
                    // and returns as soon as a Display name matches.
                    if (Enum.TryParse(field.Name, out ConnectorTypes result))
                    {
                        return result;
                    }
                }
            }

            return ConnectorTypes.Undefined;
        }

    }

    /// <summary>
    /// The converter returns this class for the QlikNPrinting id. It adds a connection string and
    /// an Enabled flag, which is false unless set.
    /// </summary>
    [DataContract]
    public class QlikNPrintingConnectorSettings : ConnectorSetting {

        [DataMember(Name = "connectionString")]
        public string ConnectionString { get; set; } = string.Empty;

        [DataMember(Name = "enabled")]
        public bool Enabled { get; set; }

    }

    /// <summary>
    /// Adds no members. The converter returns it for the FileSystem id, so only the base fields are
    /// bound.
    /// </summary>
    [DataContract]
    public class FileSystemConnectorSettings : ConnectorSetting {

    }

    /// <summary>
    /// UserSessionDays defaults to 30, and SessionLogPaths starts as an empty list rather than
    /// null.
    /// </summary>
    [DataContract]
    public class QlikViewConnectorSettings : ConnectorSetting {

        [DataMember(Name = "qms_uri")]
        public string QmsUri { get; set; } = string.Empty;

        [DataMember(Name = "user_session_days")]
        public int UserSessionDays { get; set; } = 30;

        [DataMember(Name = "load_session_data")]
        public bool LoadSessionData { get; set; }

        [DataMember(Name = "create_user_nodes")]
        public bool CreateUserNodes { get; set; }

        [DataMember(Name = "session_log_paths")]
        public List<string> SessionLogPaths { get; set; } = new List<string>();
    }

    /// <summary>
    /// Holds a user name and password pair, used as PowerBICloudConnectorSettings.Credentials. Both
    /// members default to empty strings.
    /// </summary>
    [DataContract]
    public class UserPassword {
        [DataMember(Name = "user")]
        public string User { get; set; } = string.Empty;

        [DataMember(Name = "password")]
        public string Password { get; set; } = string.Empty;

    }

    [DataContract]
    public class PowerBICloudConnectorSettings : ConnectorSetting {

        [DataMember(Name = "clientId")]
        public string ClientId { get; set; } = string.Empty;

        /// <summary>
        /// Unlike the string members, Credentials has no initializer and stays null until it is
        /// assigned or bound.
        /// </summary>
        [DataMember(Name = "credentials")]
        public UserPassword Credentials { get; set; }


    }

    [DataContract]
    public class SqlServerConnectorSettings : ConnectorSetting {

        [DataMember(Name = "connectionString")]
        public string ConnectionString { get; set; } = string.Empty;

    }

    /// <summary>
    /// The converter returns this class for the QlikSense id. It holds repository and engine
    /// locations, client certificate options, session-log settings and the core API switch.
    /// </summary>
    [DataContract]
    public class QlikSenseConnectorSettings : ConnectorSetting
    {

        [DataMember(Name = "enabled")]
        public bool Enabled { get; set; }

        [DataMember(Name = "qrs_location")]
        public string QrsLocation { get; set; } = string.Empty;

        [DataMember(Name = "use_certificate_store")]
        public bool UseCertificateStore { get; set; }

        [DataMember(Name = "client_cert_thumbprint")]
        public string ClientCertThumbprint { get; set; } = string.Empty;

        [DataMember(Name = "client_cert_path")]
        public string ClientCertPath { get; set; } = string.Empty;

        [DataMember(Name = "client_cert_password")]
        public string ClientCertPassword { get; set; } = string.Empty;

        [DataMember(Name = "engine_location")]
        public string EngineLocation { get; set; } = string.Empty;

        [DataMember(Name = "engine_user_directory")]
        public string EngineUserDirectory { get; set; } = string.Empty;

        /// <summary>
        /// 1000 * 60 * 30 evaluates to 1,800,000, which per the note is milliseconds.
        /// </summary>
        [DataMember(Name = "engine_api_timeout")]
        public int EngineApiTimeout { get; set; } = 1000 * 60 * 30; // 30 min;

        [DataMember(Name = "engine_user")]
        public string EngineUser { get; set; } = string.Empty;

        [DataMember(Name = "data_path")]
        public string DataPath { get; set; } = string.Empty;

        [DataMember(Name = "user_session_days")]
        public int UserSessionDays { get; set; } = 30;

        [DataMember(Name = "load_session_data")]
        public bool LoadSessionData { get; set; }

        [DataMember(Name = "create_user_nodes")]
        public bool CreateUserNodes { get; set; }

        [DataMember(Name = "session_log_paths")]
        public List<string> SessionLogPaths { get; set; } = new List<string>();

        /// <summary>
        /// The JSON name core_api_url differs from the property name CoreMetaDataApiUrl, so JSON
        /// written by hand must use the DataMember name.
        /// </summary>
        [DataMember(Name = "core_api_url")]
        public string CoreMetaDataApiUrl { get; set; } = string.Empty;

        [DataMember(Name = "use_core_api")]
        public bool UseCoreMetaDataApi { get; set; }

    }

    /// <summary>
    /// Adds no members. The converter returns it for the Import id.
    /// </summary>
    [DataContract]
    public class ImportConnectorSettings : ConnectorSetting {

    }

    /// <summary>
    /// The converter returns this class for the SSIS id.
    /// </summary>
    [DataContract]
    public class SsisConnectorSettings : ConnectorSetting
    {

        /// <summary>
        /// This enum has no StringEnumConverter, so by default Newtonsoft writes it as a number:
        /// ProjectDeploymentModel is 0, PackageDeploymentModel 1 and Directory 2.
        /// </summary>
        public enum SsisDeploymentMethod {
            ProjectDeploymentModel,
            PackageDeploymentModel,
            Directory
        }

        [DataMember(Name = "connectionString")]
        public string ConnectionString { get; set; } = string.Empty;

        [DataMember(Name = "path")]
        public string Path { get; set; } = string.Empty;

        /// <summary>
        /// Has no initializer, so an unset value is ProjectDeploymentModel, the zero member.
        /// </summary>
        [DataMember(Name = "deploymentModel")]
        public SsisDeploymentMethod DeploymentMethod { get; set; }

    }
}
