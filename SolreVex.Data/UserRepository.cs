/*
 * Generic repository for User documents, kept in the collection named User.
 */
using SolreVex.Data.Models;

namespace SolreVex.Data
{
    public class UserRepository : Repository<User>
    {
        public UserRepository(IContext context) : base(context)
        {

        }
    }
}
