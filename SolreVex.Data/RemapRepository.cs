/*
 * Adds a lookup to the generic repository that finds ConnectionRemap documents by ConnectionId; an
 * unknown id gives an empty sequence.
 */
using SolreVex.Data.Models;
using System.Collections.Generic;

namespace SolreVex.Data
{
    public class RemapRepository : Repository<ConnectionRemap>
    {
        public RemapRepository(IContext context) : base(context)
        {

        }

        public IEnumerable<ConnectionRemap> GetByConnectionId(string connectionId)
        {
            return _context.db.GetCollection<ConnectionRemap>(typeof(ConnectionRemap).Name).Find(x => x.ConnectionId == connectionId);
        }
    }
}
