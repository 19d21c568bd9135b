/*
 * Top-level test project holding a notification choice, two settings objects and its cases; the
 * settings objects are new instances on a fresh project, so they are not null until reassigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LiteDB;

namespace SolreVex.Data.Models.RegTest
{
    [DataContract]
    public class TestProject
    {
        [DataMember(Name = "name")] public string Name { get; set; }

        [DataMember(Name = "description")] public string Description { get; set; }

        [DataMember(Name = "notify")] public NotificationType Notify { get; set; }
        [DataMember(Name = "id")] public string Id { get; set; } = ObjectId.NewObjectId().ToString();

        [DataMember(Name = "slack")] public SlackSettings Slack { get; set; } = new SlackSettings();

        [DataMember(Name = "mail")] public MailRecipientSettings Mail { get; set; } = new MailRecipientSettings();

        /// <summary>
        /// BsonIgnore keeps Cases out of the stored project; stored cases point back to it through
        /// TestCase.ProjectId.
        /// </summary>
        [DataMember(Name = "cases")] [BsonIgnore] public IEnumerable<TestCase> Cases { get; set; } = new List<TestCase>();
    }
}
