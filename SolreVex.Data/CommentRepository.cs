/*
 * Adds lookups to the generic repository that find NodeComment documents by container.
 */
using LiteDB;
using SolreVex.Data.Models;
using System.Linq;
using System.Collections.Generic;

namespace SolreVex.Data
{
    public class CommentRepository : Repository<NodeComment>, ICommentRepository
    {
        public CommentRepository(IContext context) : base(context)
        {

        }
        public IEnumerable<NodeComment> GetAllCommentsForContainer(int containerId)
        {
            return _context.db.GetCollection<NodeComment>(typeof(NodeComment).Name).Find(x => x.ContainerId == containerId);
        }

        public NodeComment GetCommentsForContainerByUid(int containerId, string uid)
        {
            // When several comments share the container and uid, only the first one found is
            // returned; no match gives null.
            return _context.db.GetCollection<NodeComment>(typeof(NodeComment).Name).Find(x => x.ContainerId == containerId && x.NodeUid == uid).FirstOrDefault();
        }
    }
}
