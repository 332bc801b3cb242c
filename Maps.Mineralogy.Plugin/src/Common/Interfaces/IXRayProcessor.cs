using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
	public interface IXRayProcessor : IDisposable
	{
		/// <summary>
		/// Get the quantification results from the current process
		/// </summary>
		IEnumerable<QuantifiedElement> QuantificationResults { get; }

        /// <summary>
        /// Get the number of particles without boundaries
        /// </summary>
		int GetParticlesWithoutBoundaries();

        /// <summary>
        /// Indicate if all the xray batches are queued.
        /// </summary>
        bool AllBatchesAreQueued { get; set; }

		/// <summary>
		/// Queue the provided processing batch to be handled in the background
		/// </summary>
		void QueueProcessingBatch(ProcessingBatch processingBatch);

        /// <summary>
        /// Queue the provided processing batch for long count to be handled in the background
        /// </summary>
        void QueueLongCountProcessingBatch(ProcessingBatch processingBatch);

        /// <summary>
        /// Requests that the background runner starts processing the queued up batches
        /// </summary>
        void StartProcessing(CancellationToken cancellationToken);

        /// <summary>
        /// Blocks until the background runner indicates that it is finished with the queued up batches.
        /// </summary>
        Exception WaitForProcessingEnd();

        /// <summary>
        /// Halts the processor.
        /// </summary>
        void Stop();

        /// <summary>
        /// Returns the long count manager of the xray processor that primarily handles the determination of the
        /// number of long count xray scans that will be taken by the xray processor, either base or normal count.
        /// </summary>
        LongCountEdsProcessor EdsLongCountManager { get; }

        /// <summary>
        /// Returns if the xray processor is still processing batches
        /// </summary>
        bool IsStillProcessing { get; }

        /// <summary>
        /// Returns if the xray processor is still processing base count batches
        /// </summary>
        bool IsBaseCountStillProcessing { get; }

        /// <summary>
        /// Indicates if all the long xray batches acquisition are queued.
        /// </summary>
        bool AllBaseCountBatchesAreQueued { get; set; }

        /// <summary>
        /// Shows whether setup has completed.
        /// </summary>
        bool Initialized { get; }

        /// <summary>
        /// Turn notification on and off as a pair.
        /// </summary>
        void StartNotifyingProgress();

        void StopNotifyingProgress();
    }
}
