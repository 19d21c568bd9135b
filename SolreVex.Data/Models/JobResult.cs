/*
 * Stores the outcome of a job as a data contract, with one JobModelResult entry per model in the
 * Models list. Each new JobResult gets its own Guid in Uid and an empty model list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class JobModelResult
    {
        [DataMember(Name="id")]
        public int ModelId { get; set; }

        [DataMember(Name="name")]
        public DateTime Name { get; set; }

        [DataMember(Name="file")]
        public string File { get; set; }
    }

    [DataContract]
    public class JobResult : IJobResult
    {
        [DataMember(Name="id")]
        public int JobResultId { get; set; }

        [DataMember(Name="container_id")]
        public int ContainerId { get; set; }

        /// <summary>
        /// NewGuid runs for each instance, so two results created separately get different Uid
        /// values unless one is overwritten.
        /// </summary>
        [DataMember(Name="uid")]
        public Guid Uid { get; set; } = Guid.NewGuid();

        [DataMember(Name="models")]
        public List<JobModelResult> Models { get; set; } = new List<JobModelResult>();

        [DataMember(Name="database")]
        public string Database { get; set; }

        [DataMember(Name ="last_completed")]
        public DateTime LastCompleted { get; set; }
    }
}
