/*
 * Gives callers the global settings from the settings repository, or a fresh unsaved
 * GlobalSettings should the repository return null.
 */
using SolreVex.Data.Models;

namespace SolreVex.Data
{
    public class SettingsProvider : ISettingsProvider
    {
        SettingsRepository _repo;
        public SettingsProvider(SettingsRepository repo)
        {
            _repo = repo;
        }

        public GlobalSettings GetSettings()
        {
            return GetSettingsFromRepo();
        }

        private GlobalSettings GetSettingsFromRepo()
        {
            return _repo.GetSettings() ?? new GlobalSettings();
        }
    }
}
