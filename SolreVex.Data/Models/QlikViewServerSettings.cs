/*
 * Serialized server options: whether session data is loaded, the management service address, a
 * list of session log paths, whether user nodes are created, and a day count for user sessions.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class QlikViewServerSettings
    {
        [DataMember(Name = "load_session_data")] public bool LoadSessionData { get; set; }

        [DataMember(Name = "qms_uri")] public string QmsUri { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to 30 days.
        /// </summary>
        [DataMember(Name = "user_session_days")]
        public int UserSessionDays { get; set; } = 30;

        [DataMember(Name = "session_log_paths")]
        public List<string> SessionLogPaths { get; set; } = new List<string>();

        [DataMember(Name = "create_user_nodes")]
        public bool CreateUserNodes { get; set; }
    }
}
