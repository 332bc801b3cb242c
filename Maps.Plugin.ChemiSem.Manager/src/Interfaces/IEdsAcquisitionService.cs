/*
 * Disposable EDS acquisition control. It exposes availability, acquired counts, count rate, and an
 * in-progress flag with a change event, plus per-tile start and finish and a cancel call.
 */
using System;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IEdsAcquisitionService : IDisposable
    {
        bool EdsAvailable { get; }

        long AcquiredCounts { get; }

        double CountRate { get; }

        bool AcquisitionInProgress { get; }

        event EventHandler<bool> AcquisitionInProgressChanged;
        void StartEdsAcquisition(ITileLayer tileLayer, ITile tile);
        void FinishEdsAcquisition(ITileLayer tileLayer, ITile tile);
        void CancelAcquisition();
    }
}
