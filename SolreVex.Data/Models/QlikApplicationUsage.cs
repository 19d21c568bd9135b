/*
 * Describes one application by name and id, with a list of users and their latest session start
 * held as LatestUserSession entries. Neither class carries data contract attributes.
 */
using System;
using System.Collections.Generic;

namespace SolreVex.Data.Models
{
    public class LatestUserSession
    {
        public string User { get; set; }

        public DateTime LatestSessionStart { get; set; }
    }

    public class QlikApplicationUsage
    {
        public string Name { get; set; }

        public string Id { get; set; }

        public List<LatestUserSession> LatestUserSession { get; set; } = new List<LatestUserSession>();

    }
}
