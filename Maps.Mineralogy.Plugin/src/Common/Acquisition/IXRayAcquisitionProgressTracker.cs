using System;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    /// <summary>
    /// Disposable; dispose it when the acquisition ends.
    /// </summary>
    public interface IXRayAcquisitionProgressTracker : IDisposable
    {
        /// <summary>
        /// Signal the start of a new batch.
        /// Used to calculate statistics about the rate of progress which can be used to display the time remaining in the operation.
        /// </summary>
        void NextBatchGoingToStart(int batchSize, TimeSpan expectedTimeForBatch);
    }
}
