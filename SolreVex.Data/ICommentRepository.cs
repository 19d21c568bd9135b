/*
 * Stores NodeComment records and adds two lookups: all comments in a container, and the one
 * comment in a container matching a uid.
 */
using System.Collections.Generic;

using SolreVex.Data.Models;

namespace SolreVex.Data {
    public interface ICommentRepository : IRepository<NodeComment> {

        IEnumerable<NodeComment> GetAllCommentsForContainer(int containerId);

        NodeComment GetCommentsForContainerByUid(int containerId, string uid);

    }
}
