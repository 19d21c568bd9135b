/*
 * Groups notification options: one SMTP server section plus separate Slack and mail recipient
 * settings for test and for build. Each nested object is created on a new instance, so nested
 * reads need no null check.
 */
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class NotificationSettings
    {
        [DataMember(Name = "only_fail")]
        public bool NotifyOnlyFailure { get; set; }

        [DataMember(Name ="smtp_server")]
        public SmtpServerSettings Smtp { get; set; } = new SmtpServerSettings();

        /// <summary>
        /// Test and build each have their own Slack and mail objects, so enabling one leaves the
        /// other unchanged.
        /// </summary>
        [DataMember(Name ="slack_test")]
        public SlackSettings SlackTest { get; set; } = new SlackSettings();

        [DataMember(Name = "slack_build")]
        public SlackSettings SlackBuild { get; set; } = new SlackSettings();

        [DataMember(Name = "mail_test")]
        public MailRecipientSettings MailTest { get; set; } = new MailRecipientSettings();

        [DataMember(Name ="mail_build")]
        public MailRecipientSettings MailBuild { get; set; } = new MailRecipientSettings();
    }
}
