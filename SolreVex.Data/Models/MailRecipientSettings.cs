/*
 * Pairs an on/off flag with a list of mail recipient strings, and the list starts empty rather
 * than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class MailRecipientSettings
    {
        [DataMember(Name = "enabled")]
        public bool Enabled { get; set; }

        [DataMember(Name = "recipients")]
        public List<string> Recipients { get; set; } = new List<string>();
    }
}
