/*
 * Disposable store for GlobalSettings. SaveSettings takes a GlobalSettings and returns one.
 */
using System;

using SolreVex.Data.Models;
using SolreVex.Data.Connector;

namespace SolreVex.Data {
    public interface ISettingsRepository : IDisposable {

        GlobalSettings GetSettings();

        GlobalSettings SaveSettings(GlobalSettings settings);

    }

}
