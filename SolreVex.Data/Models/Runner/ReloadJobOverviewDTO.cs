/*
 * Job overview with the container id, container name and connector id added.
 */
namespace SolreVex.Data.Models.Runner
{
    public class ReloadJobOverviewDTO : JobOverviewDTO
    {
        public int ContainerId { get; set; }
        public string ContainerName { get; set; }
        public string ConnectorId { get; set; }
    }
}
