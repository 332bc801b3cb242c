/*
 * Null-object ICassetteSlot: queries return empty strings, false, Unknown or a failed Result, and
 * only StartTransfer throws.
 */
using System;
using TemApp.Core.Utilities.Tasks;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;

namespace TemApp.OneOmp.Generic.SampleLoading
{
    public sealed class UnAvailableCassetteSlot : ICassetteSlot
    {
        private const string NotAvailable = "Cassette Slot is not available";

        public static ICassetteSlot Instance { get; } = new UnAvailableCassetteSlot();

        private UnAvailableCassetteSlot() { }

        public bool Available => false;
        public string Id => string.Empty;
        public string Name => string.Empty;
        public SampleLoaderSlotState State => SampleLoaderSlotState.Unknown;
        public string CassetteId => string.Empty;
        /// <summary>
        /// CanTransfer always fails with the not-available message, so callers that check it before
        /// StartTransfer never reach the throw.
        /// </summary>
        public Result CanTransfer => Result.Failed(NotAvailable);
        public bool IsTransferring => false;
        /// <summary>
        /// Points at the shared UnAvailableSample, so Sample is never null.
        /// </summary>
        public ISample Sample { get; } = UnAvailableSample.Instance;

        /// <summary>
        /// Events start with empty handlers and are never raised.
        /// </summary>
        public event Action<SampleLoaderEventArgs<ISlot, SampleLoaderSlotState>> StateChanged = _ => { };
        public event Action<SampleLoaderEventArgs<ISlot, Result>> CanTransferChanged = _ => { };
        public event Action<ISlot> TransferStarted = _ => { };
        public event Action<SampleLoaderEventArgs<ISlot, Result>> TransferFinished = _ => { };
        public System.Threading.Tasks.Task<Result> TransferTask => Constants.CompletedResultTask;

        public Result StartTransfer(TimeSpan? timeout = null)
        {
            throw new NotSupportedException(NotAvailable);
        }
    }
}
