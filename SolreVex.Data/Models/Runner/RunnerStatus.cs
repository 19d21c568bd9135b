/*
 * Runner identity with a heartbeat time, plus a small record naming one application, its container
 * and its type for documentation jobs.
 */
using System;


namespace SolreVex.Data.Models.Runner
{
    public class RunnerStatus
    {
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public DateTime HeartBeat { get; set; }
    }

    public class DocumentationApplication
    {
        public string Id { get; set; }
        public int ContainerId { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
