/*
 * A Context with nothing added, so it opens and shares the same static database.
 */
using LiteDB;

namespace SolreVex.Data
{
    public class LiteDbContext : Context
    {

    }
}
