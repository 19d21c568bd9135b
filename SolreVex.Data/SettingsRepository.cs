/*
 * Keeps the global settings as one document. Reads take the first document in the collection, and
 * a default document is inserted the first time none exists.
 */
using System.Collections.Generic;
using System.Linq;
using SolreVex.Data.Models;
using LiteDB;

namespace SolreVex.Data
{
    public class SettingsRepository : ISettingsRepository
    {
        IContext _context;

        public SettingsRepository(IContext context)
        {
            _context = context;
        }

        public GlobalSettings GetSettings()
        {
            var settings = All().FirstOrDefault();
            if (settings == null)
                return CreateSettings();

            return settings;
        }

        /// <summary>
        /// The insert happens even on a read, so GetSettings on an empty collection writes a
        /// document.
        /// </summary>
        private GlobalSettings CreateSettings()
        {
            var settings = new GlobalSettings()
            {
                
            };

            _context.db.GetCollection<GlobalSettings>(typeof(GlobalSettings).Name).Insert(settings);
            return settings;
        }

        public GlobalSettings SaveSettings(GlobalSettings settings)
        {
                  
            var exists = All().FirstOrDefault();
            if (exists == null)
                exists = CreateSettings();

            // The caller's object takes the stored document's Id, so whatever Id it carried,
            // Update overwrites the single settings document instead of adding another.
            settings.Id = exists.Id;
            _context.db.GetCollection<GlobalSettings>(typeof(GlobalSettings).Name).Update(settings);
            return settings;
        }

        IEnumerable<GlobalSettings> All()
        {
            return _context.db.GetCollection<GlobalSettings>(typeof(GlobalSettings).Name).FindAll();
        }

        public void Dispose()
        {
        }

    }

}
