/*
 * Synchronizes the Meltetra database and offers a DbChanged event for listeners.
 */
using System;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMeltetraDatabaseSyncService
    {
        void SyncMeltetraDatabase();
        event EventHandler DbChanged;
    }
}
