/*
 * Adds a lookup to the generic repository that finds GDPRQuery documents by their ContainerId,
 * searching the collection named after the type.
 */
using SolreVex.Data.Models;
using SolreVex.Data.Models.GDPR;
using System.Collections.Generic;

namespace SolreVex.Data
{
    public class GDPRRepository : Repository<GDPRQuery>, IGDPRRepository
    {
        public GDPRRepository(IContext context) : base(context)
        {
            
        }

        public IEnumerable<GDPRQuery> GetByContainerId(int containerId)
        {
            return _context.db.GetCollection<GDPRQuery>(typeof(GDPRQuery).Name).Find(x => x.ContainerId == containerId);
        }
    }
}
