/*
 * Repository for QlikApplicationUsage documents that adds a bulk delete and lookups by name or id,
 * each of which lower-cases its argument.
 */
using SolreVex.Data.Models;
using System;

namespace SolreVex.Data
{
    public class QlikApplicationUsageRepository : Repository<QlikApplicationUsage>, IQlikApplicationUsage
    {
        public QlikApplicationUsageRepository(IContext context) : base(context)
        {
            _context = context;
        }

        public void DeleteAll()
        {
            this._collection.DeleteMany(x => true);
        }

        public QlikApplicationUsage FindByName(string name)
        {
            // The argument is lower-cased but the stored Name is compared as it is, so only names
            // stored in lower case can match, and a null name throws. FindOne gives null when
            // nothing matches.
            return this._collection.FindOne(x => x.Name == name.ToLowerInvariant());
        }

        public QlikApplicationUsage FindById(string id)
        {
            // The same lower-casing rule applies to the id.
            return this._collection.FindOne(x => x.Id == id.ToLowerInvariant());
        }
    }
}
