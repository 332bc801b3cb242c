/*
 * A dataset identified by Guid that exposes its setup state and whether setup and acquisition are
 * allowed, with hint text, each with a change event. It also exposes its progress reporter and
 * results.
 */
using System;

namespace Maps.Plugin.Velox.Manager.Interfaces
{
    public interface IVeloxDataset
    {
        Guid Id { get; }

        VeloxSetupState State { get; }

        event EventHandler StateChanged;

        bool CanSetup { get; }

        event EventHandler CanSetupChanged;

        string SetupHint { get; }

        event EventHandler SetupHintChanged;

        bool CanAcquire { get; }
        event EventHandler CanAcquireChanged;

        string CanAcquireHint { get; }
        event EventHandler CanAcquireHintChanged;

        IVeloxAcquisitionReporter AcquisitionReporter { get; }

        IResults Results { get; }

        void Reset();
    }
}
