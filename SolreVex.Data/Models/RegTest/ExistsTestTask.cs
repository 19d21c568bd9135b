/*
 * Task subclass for the "exists" type; it adds no data to TestTask.
 */
namespace SolreVex.Data.Models.RegTest
{
    public class ExistsTestTask : TestTask
    {
    }
}
