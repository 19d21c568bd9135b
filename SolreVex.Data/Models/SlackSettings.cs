/*
 * Pairs an enabled flag with a Slack URI that starts empty.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class SlackSettings
    {
        [DataMember(Name = "enabled")]
        public bool Enabled { get; set; }

        [DataMember(Name = "slack_uri")]
        public string SlackUri { get; set; } = string.Empty;
    }
}
