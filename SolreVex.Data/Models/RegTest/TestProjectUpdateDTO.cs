/*
 * Mirrors TestProject's editable fields and id without the Cases collection, so an update carries
 * settings but no cases; both settings objects start as new instances and a new instance gets a
 * fresh ObjectId string as Id.
 */
using System.Runtime.Serialization;
using LiteDB;

namespace SolreVex.Data.Models.RegTest
{
    [DataContract]
    public class TestProjectUpdateDTO
    {
        [DataMember(Name = "name")] public string Name { get; set; }

        [DataMember(Name = "description")] public string Description { get; set; }

        [DataMember(Name = "notify")] public NotificationType Notify { get; set; }
        [DataMember(Name = "id")] public string Id { get; set; } = ObjectId.NewObjectId().ToString();

        [DataMember(Name = "slack")] public SlackSettings Slack { get; set; } = new SlackSettings();

        [DataMember(Name = "mail")] public MailRecipientSettings Mail { get; set; } = new MailRecipientSettings();
    }
}
