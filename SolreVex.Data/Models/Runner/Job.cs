/*
 * Base scheduled job with a GUID id generated per instance, a title, a type tag, a schedule
 * trigger, Slack and mail notification settings, and the id of its last execution. The nested
 * converter reads the type tag to pick the subclass to create. Each subclass constructor writes
 * its own tag, so saved jobs come back as the right subclass.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolreVex.Data.Models.Runner
{
    [JsonConverter(typeof(Job.JobConverter))]
    public class Job
    {
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public int SortOrder { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
        public Trigger Schedule { get; set; } = new Trigger();
        public SlackSettings Slack { get; set; } = new SlackSettings();
        public MailRecipientSettings Mail { get; set; } = new MailRecipientSettings();
        public string LastExecutionId { get; set; }

        private  class JobConverter : JsonCreationConverter<Job>
        {
            protected override Job Create(Type objectType,
                JObject jObject)
            {
                // The key is "Type" with a capital T, unlike Rule's "type", because Job properties
                // have no DataMember names.
                var jobType = jObject.Value<string>("Type");

                if ("reload_job".Equals(jobType))
                    return new ReloadJob();

                if ("doc_job".Equals(jobType))
                    return new DocumentationJob();

                if ("test_job".Equals(jobType))
                    return new TestCaseJob();

                // An unknown or missing type gives null rather than a base Job.
                return null;
            }
        }
    }
}
