/*
 * Groups repository work under SaveChanges and RollbackChanges. It exposes the settings repository
 * as its concrete class.
 */
using System;

namespace SolreVex.Data {
    public interface IUnitOfWork : IDisposable {

        SettingsRepository SettingsRepository { get; }

        void SaveChanges();

        void RollbackChanges();

    }
}
