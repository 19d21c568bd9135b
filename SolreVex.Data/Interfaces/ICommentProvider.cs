/*
 * Returns the NodeComment attached to a node, looked up by integer node id.
 */
using SolreVex.Data.Models;

namespace SolreVex.Data.Interfaces {
    public interface ICommentProvider {
        NodeComment GetCommentForNode(int nodeId);
    }
}
