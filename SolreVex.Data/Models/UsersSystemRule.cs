/*
 * Marks a system rule kind that adds no members beyond the inherited Filter.
 */
namespace SolreVex.Data.Models
{
    public class UsersSystemRule : SystemRule
    {
    }
}
