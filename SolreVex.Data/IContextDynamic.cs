/*
 * Exposes a database handle of the caller-chosen type Tdb through its db property.
 */
using LiteDB;

namespace SolreVex.Data {
    public interface IContextDynamic<Tdb>
    {
        Tdb db { get; }
    }
}
