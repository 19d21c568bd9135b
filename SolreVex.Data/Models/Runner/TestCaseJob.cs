/*
 * Job that runs one test case by its id, tagged "test_job".
 */
namespace SolreVex.Data.Models.Runner
{
    public class TestCaseJob : Job
    {
        public string TestCaseId { get; set; }

        public TestCaseJob()
        {
            Type = "test_job";
        }
    }
}
