/*
 * Repository of GDPRQuery records that adds a lookup of all queries belonging to one container.
 */
using SolreVex.Data.Models.GDPR;
using System.Collections.Generic;

namespace SolreVex.Data {
    public interface IGDPRRepository : IRepository<GDPRQuery> {

        IEnumerable<GDPRQuery> GetByContainerId(int containerId);

    }
}
