/*
 * Repository of QlikApplicationUsage records, with lookups by name and by string id and a bulk
 * DeleteAll.
 */
using SolreVex.Data.Models;

namespace SolreVex.Data {
    public interface IQlikApplicationUsage : IRepository<QlikApplicationUsage> {

        void DeleteAll();

        QlikApplicationUsage FindByName(string name);
        QlikApplicationUsage FindById(string id);
    }
}
