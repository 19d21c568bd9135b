/*
 * Holds SMTP server options. Host and SendAs start empty, User and Password stay null, and Port
 * starts at 0 until set.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class SmtpServerSettings
    {
        [DataMember(Name ="host")]
        public string Host { get; set; } = string.Empty;

        [DataMember(Name ="port")]
        public int Port { get; set; }

        [DataMember(Name ="use_ssl")]
        public bool UseSSL { get; set; }

        /// <summary>
        /// The credentials are stored apart from this flag, so User and Password may hold values
        /// while UseCredentials is false.
        /// </summary>
        [DataMember(Name ="use_credentials")]
        public bool UseCredentials { get; set; }

        [DataMember(Name="user")]
        public string User { get; set; }

        [DataMember(Name ="password")]
        public string Password { get; set; }

        [DataMember(Name = "send_as")]
        public string SendAs { get; set; } = string.Empty;

    }
}
