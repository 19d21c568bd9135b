/*
 * Stores Container documents in a LiteDB collection literally named container, not after the type
 * as the generic repositories do. All and the id lookup load the referenced Categories, Remaps and
 * Groupings, while the predicate search returns containers without them.
 */
using SolreVex.Data.Models;
using System;
using System.Collections.Generic;

namespace SolreVex.Data
{
    public class ContainerRepository : IRepository<Container>
    {
        IContext _context;

        public ContainerRepository(IContext context)
        {
            _context = context;
        }

        public IEnumerable<Container> All()
        {
            return _context.db.GetCollection<Container>("container").Include(x => x.Categories).Include(x => x.Remaps).Include(x => x.Groupings).FindAll();
        }

        public Container Find(LiteDB.BsonValue id)
        {
            return _context.db.GetCollection<Container>("container").Include(x => x.Categories).Include(x => x.Remaps).Include(x => x.Groupings).FindById(id);
        }

        public bool Delete(LiteDB.BsonValue id)
        {
            // Only the container document is removed; the referenced categories, remaps and
            // groupings stay in their own collections.
            return _context.db.GetCollection<Container>("container").Delete(id);
        }

        public void Insert(Container entity)
        {
            _context.db.GetCollection<Container>("container").Insert(entity);
        }

        public void Update(Container entity)
        {
            _context.db.GetCollection<Container>("container").Update(entity);
        }

        public void Dispose()
        {
        }

        public IEnumerable<Container> Find(System.Linq.Expressions.Expression<Func<Container, bool>> predicate, int skip = 0, int limit = int.MaxValue)
        {
            return _context.db.GetCollection<Container>("container").Find(predicate, skip, limit);
        }
    }
}
