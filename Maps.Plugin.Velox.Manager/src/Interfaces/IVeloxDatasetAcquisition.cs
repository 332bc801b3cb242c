/*
 * Per-dataset setup, acquire and stop operations. Acquire returns a list of Guids, and callbacks
 * deliver termination, completion and progress fractions for a dataset.
 */
using System;
using System.Collections.Generic;

namespace Maps.Plugin.Velox.Manager.Interfaces
{
    public interface IVeloxDatasetAcquisition
    {
        List<Guid> Acquire(IVeloxDataset dataSet, IVeloxAcquisitionParameters acquisitionParameters);

        void Stop(IVeloxDataset dataSet);

        IVeloxSetupResult Setup(IVeloxDataset dataSet);

        void AcquisitionTerminated(string error, IVeloxDataset dataSet);

        void AcquisitionFinished(IVeloxDataset dataSet);

        void AcquisitionUpdate(double progressFraction, IVeloxDataset dataSet);
    }
}
