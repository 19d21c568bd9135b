/*
 * Job overview that also carries the container id.
 */
namespace SolreVex.Data.Models.Runner
{
    public class DocumentationJobOverviewDTO : JobOverviewDTO
    {
        public int ContainerId { get; set; }
    }
}
