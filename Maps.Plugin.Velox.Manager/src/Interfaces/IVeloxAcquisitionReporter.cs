/*
 * Reports one acquisition's state, estimated total and remaining time, and description, each with
 * a change event. Start, Stop, Update, Finished, Terminated and Error are the calls that drive it.
 */
using System;

namespace Maps.Plugin.Velox.Manager.Interfaces
{
    public interface IVeloxAcquisitionReporter
    {
        VeloxAcquisitionState AcquisitionState { get; }

        event EventHandler StateChanged;

        TimeSpan EstimatedTime { get; set; }

        event EventHandler EstimatedTimeChanged;

        TimeSpan EstimatedTimeLeft { get; }

        event EventHandler EstimatedTimeLeftChanged;

        string Description { get; }

        event EventHandler DescriptionChanged;

        void Start();
        void Stop();

        void Update(double progressFraction);

        void Finished();

        void Terminated();

        void Error();
    }
}
