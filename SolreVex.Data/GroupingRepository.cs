/*
 * Generic repository for Grouping documents, with no added behavior.
 */
using SolreVex.Data.Models;

namespace SolreVex.Data
{
    public class GroupingRepository : Repository<Grouping>
    {
        public GroupingRepository(IContext context) : base(context)
        {

        }
    }
}
