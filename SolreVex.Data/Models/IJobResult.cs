namespace SolreVex.Data.Models
{
    /// <summary>
    /// Result of a job execution, as carried by executions and overviews.
    /// </summary>
    public interface IJobResult
    {
    }
}
