/*
 * Gives read-only access to the GlobalSettings object and offers no save method.
 */
using SolreVex.Data.Models;

namespace SolreVex.Data {
    public interface ISettingsProvider {     
        GlobalSettings GetSettings();
    }

}
