/*
 * Empty result type; it has no members and carries no data.
 */
namespace SolreVex.Data.Models
{
    public class ExtractResult
    {
    }
}
