using System.Linq;
using SolreVex.Data.Models;

namespace SolreVexUpgradeTool
{
    public partial class SettingsMigrator
    {
        /// <summary>
        /// Brings a version 3 settings database to version 4: tags become lists, each container's
        /// connector gets its own connector and reload job, and the settings gain their new sections.
        /// </summary>
        private void Upgrade()
        {
            // Read raw, because the typed mappers cannot read the old semicolon-separated tags.
            foreach (var collection in new[] { _db.GetCollection("container"), _db.GetCollection(typeof(Category).Name) })
            {
                foreach (var doc in collection.FindAll().ToList())
                {
                    ConvertToArray(doc, "Tags");
                    collection.Update(doc);
                }
            }

            foreach (var container in _containerRepo.All().Where(x => x.Connector != null).ToList())
            {
                CreateConnector(container.ContainerId, container.Connector);
            }

            _settingsRepo.SaveSettings(_settingsProvider.GetSettings());
            _db.UserVersion = 4;
        }
    }
}
