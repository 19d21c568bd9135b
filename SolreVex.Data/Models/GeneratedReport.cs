/*
 * Records one generated report: which report it came from, which container it belongs to, when it
 * was created and by whom. No property has an initializer, so the strings stay null and Created
 * stays DateTime.MinValue until set.
 */
using System;
using System.Runtime.Serialization;

namespace SolreVex.Data.Models
{
    [DataContract]
    public class GeneratedReport
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "container_id")]
        public int ContainerId { get; set; }

        [DataMember(Name = "report_id")]
        public string ReportId { get; set; }

        [DataMember(Name = "report_name")]
        public string ReportName { get; set; }

        [DataMember(Name = "created")]
        public DateTime Created { get; set; }

        [DataMember(Name = "created_by")]
        public string CreatedBy { get; set; }
    }
}
