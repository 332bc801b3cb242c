/*
 * Declares an availability state and the contract for driving an external acquisition application.
 * The contract covers connecting, starting an experiment at an x/y/z position with chosen
 * quantification modes, and stopping, aborting or finalizing it. It also lets callers query
 * timing, state and resolution, and raises events for setup, termination, completion and progress.
 */
using Maps.Plugin.Velox.Manager.Interfaces;
using System;

namespace Maps.Plugin.Velox.Manager.External
{
    /// <summary>
    /// Uses the same numeric values, 0 and 1, as ExternalControlLib.ControlState.
    /// </summary>
    public enum ControlState
    {
        Unavailable = 0,
        Available = 1,
    }

    public interface IExternalControl
    {
        void Connect();

        void Disconnect();

        bool IsConnected();

        bool Start(string experimentPath, string experimentName, QuantificationMode quantifcationModes, double x, double y, double z, object userdata);

        void Stop();

        void Abort();

        void FinalizeExperiment();

        double GetAcquistionTime();

        ExternalControlLib.AcquisitionState GetAcquisitionState();

        ControlState GetControlState();

        uint[] GetResolution();

        bool IsAcquiring();

        bool IsCurrentDatasetAcquiring(IVeloxDataset dataset);

        void Setup(Guid datasetId);

        event EventHandler<Guid> SetupStateChanged;

        event EventHandler<TerminatedEventArgs> Terminated;

        event EventHandler<FinishedEventArgs> Finished;

        event EventHandler<UpdateEventArgs> Update;
    }
}
