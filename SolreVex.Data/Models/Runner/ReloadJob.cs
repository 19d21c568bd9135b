/*
 * Job tied to a connector id, with the type tag "reload_job".
 */
using LiteDB;

namespace SolreVex.Data.Models.Runner
{
    public class ReloadJob : Job
    {
        public string ConnectorId { get; set; }

        /// <summary>
        /// LiteDB does not store ContainerName.
        /// </summary>
        [BsonIgnore] public string ContainerName { get; set; }

        public ReloadJob()
        {
            Type = "reload_job";
        }
    }
}
