/*
 * Stores Category documents in a LiteDB collection named after the type, through the database held
 * by the injected context. All and the id lookup load each category's referenced Rules, but the
 * predicate search does not. Only the id lookup replaces Rules with RulesSorted before returning.
 */
using SolreVex.Data.Models;
using System;
using System.Collections.Generic;

namespace SolreVex.Data
{
    public class CategoryRepository : IRepository<Category>
    {
        IContext _context;

        public CategoryRepository(IContext context)
        {
            _context = context;
        }

        public IEnumerable<Category> All()
        {
            return _context.db.GetCollection<Category>(typeof(Category).Name).Include(x => x.Rules).FindAll();
        }

        public Category Find(LiteDB.BsonValue id)
        {
            // An unknown id yields null, which is returned as it is.
            var cat = _context.db.GetCollection<Category>(typeof(Category).Name).Include(x => x.Rules).FindById(id);
            if (cat != null)
                cat.Rules = cat.RulesSorted;
            return cat;
        }

        public bool Delete(LiteDB.BsonValue id)
        {
            // Returns whether a document was removed, so an unknown id gives false.
            return _context.db.GetCollection<Category>(typeof(Category).Name).Delete(id);
        }

        public void Insert(Category entity)
        {
            _context.db.GetCollection<Category>(typeof(Category).Name).Insert(entity);
        }

        public void Update(Category entity)
        {
            _context.db.GetCollection<Category>(typeof(Category).Name).Update(entity);
        }

        public void Dispose()
        {
        }

        public IEnumerable<Category> Find(System.Linq.Expressions.Expression<Func<Category, bool>> predicate, int skip = 0, int limit = int.MaxValue)
        {
            // Rules are not included here, so the referenced rules are not loaded from their own
            // collection.
            return _context.db.GetCollection<Category>(typeof(Category).Name).Find(predicate, skip, limit);
        }
    }

}
