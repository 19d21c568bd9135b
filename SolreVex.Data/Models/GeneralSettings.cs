/*
 * Gathers application-wide settings into one data contract. Initializers set the defaults, so a
 * freshly built instance has values before any stored settings are applied.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class GeneralSettings
    {
        [DataMember(Name = "hostname")]
        public string HostName { get; set; } = "http://localhost:4114";

        [DataMember(Name = "ad_domain")]
        public string ADDomain { get; set; } = string.Empty;

        [DataMember(Name = "ad_container")]
        public string ADContainer { get; set; } = string.Empty;

        [DataMember(Name = "ad_user")]
        public string ADUser { get; set; } = string.Empty;

        [DataMember(Name = "ad_password")]
        public string ADPassword { get; set; } = string.Empty;

        [DataMember(Name = "send_diagnostics")]
        public bool SendDiagnostics { get; set; } = true;

        /// <summary>
        /// The two log limits start at 50 and 30, and their units are left to the code that reads
        /// them.
        /// </summary>
        [DataMember(Name = "log_size_limit")]
        public int LogSizeLimit { get; set; } = 50;

        [DataMember(Name = "keep_log_days")]
        public int KeepLogDays { get; set; } = 30;

        [DataMember(Name = "pbi_folder")]
        public string PowerBIFolder { get; set; } = string.Empty;
    }
}
