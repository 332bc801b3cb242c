/*
 * A sample loader that reports itself as unavailable; every property and method other than
 * IsAvailable throws NotSupportedException, while the events accept subscribers.
 */
using System;
using System.Threading.Tasks;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using TemApp.Core.Utilities.Tasks;

namespace TemApp.OneOmp.Generic.SampleLoading
{
    public sealed class UnAvailableSampleLoader : ISampleLoader
    {
        private const string NotAvailable = "Sample loader is not available";

        /// <summary>
        /// One shared instance; the private constructor keeps other code from creating more.
        /// </summary>
        public static ISampleLoader Instance { get; } = new UnAvailableSampleLoader();

        /// <summary>
        /// The only property that returns without throwing, so callers can test it before touching
        /// any other member.
        /// </summary>
        public bool IsAvailable => false;
        public bool IsFullyAutomatedLoader => throw new NotSupportedException(NotAvailable);
        public bool SupportsInitialization => throw new NotSupportedException(NotAvailable);
        public SampleLoaderState State => throw new NotSupportedException(NotAvailable);
        public string[] NotReadyReasons => throw new NotSupportedException(NotAvailable);
        public Task<Result> TransitionToReadyTask => throw new NotSupportedException(NotAvailable);
        public ICassette[] Cassettes => throw new NotSupportedException(NotAvailable);
        public IStageSlot StageSlot => throw new NotSupportedException(NotAvailable);
        public ICassetteSlot CassetteSlotBeingLoaded => throw new NotSupportedException(NotAvailable);

        /// <summary>
        /// Throws immediately whether or not a timeout is passed, without waiting.
        /// </summary>
        public Result TransitionToReadyState(TimeSpan? timeout = default) => throw new NotSupportedException(NotAvailable);

        /// <summary>
        /// Each event starts with an empty handler, so subscribing works, but this class never
        /// raises them.
        /// </summary>
        public event Action<SampleLoaderEventArgs<ISampleLoader, SampleLoaderState>> StateChanged = _ => { };
        public event Action<ISlot> TransferStarted = _ => { };
        public event Action<SampleLoaderEventArgs<ISlot, Result>> TransferCompleted = _ => { };

        private UnAvailableSampleLoader()
        {
        }
    }
}
