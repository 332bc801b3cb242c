/*
 * Provides a generic base for sample loader slots that wraps a platform slot object of type
 * TIOMISlot and exposes it through ISlot. Subclasses supply id, name, state, sample, transfer
 * readiness and transfer operations through protected abstract members. The explicit ISlot members
 * forward to those members inside COMUtils.Try, with SampleLoaderException as the exception type.
 * Subclasses report changes by calling the Raise methods, which post the matching event through
 * PlatformAccess.EventDispatcher at Normal priority.
 */
using System;
using System.Threading.Tasks;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    public abstract class SlotBase<TIOMISlot> : CacheableModel, ISlot where TIOMISlot : class
    {
        /// <summary>
        /// Both platformAccess and iomSlot pass through ThrowWhenNull with their parameter names
        /// before being stored, and the dispose stack goes to CacheableModel.
        /// </summary>
        protected SlotBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMISlot iomSlot) :base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            IOMSlot = iomSlot.ThrowWhenNull(nameof(iomSlot));
            // GetType() gives the runtime subclass type, so log entries name the concrete slot
            // class rather than SlotBase.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        protected abstract string Id { get; }

        protected abstract string Name { get; }

        protected abstract SampleLoaderSlotState State { get; set; }

        protected abstract ISample Sample { get; }

        protected abstract Result CanTransfer { get; }

        protected abstract bool IsTransferring { get; }

        protected abstract Task<Result> TransferTask { get; }

        protected abstract Result StartTransfer(TimeSpan? timeout = null);


        protected ILogMessage Log { get; }

        protected IPlatformAccess PlatformAccess { get; }

        protected TIOMISlot IOMSlot { get; }


        /// <summary>
        /// Each event starts with an empty handler, so the Raise methods can invoke it without a
        /// null check, even when nobody has subscribed or every subscriber has been removed.
        /// </summary>
        private event Action<SampleLoaderEventArgs<ISlot, SampleLoaderSlotState>> StateChanged = e => {};

        private event Action<SampleLoaderEventArgs<ISlot, Result>> CanTransferChanged = e => {};

        private event Action<ISlot> TransferStarted = e => {};

        private event Action<SampleLoaderEventArgs<ISlot, Result>> TransferFinished = e => {};

        /// <summary>
        /// The state value is captured when this is called, while the event args, with this slot as
        /// sender, are built only when the dispatcher runs the posted action.
        /// </summary>
        protected void RaiseStateChanged(SampleLoaderSlotState state) => PlatformAccess.EventDispatcher.Post(() => StateChanged(new SampleLoaderEventArgs<ISlot, SampleLoaderSlotState>(this, state)), DispatcherPriority.Normal);

        protected void RaiseCanTransferChanged(Result result) => PlatformAccess.EventDispatcher.Post(() => CanTransferChanged(new SampleLoaderEventArgs<ISlot, Result>(this, result)), DispatcherPriority.Normal);

        protected void RaiseTransferStarted() => PlatformAccess.EventDispatcher.Post(() => TransferStarted(this), DispatcherPriority.Normal);

        protected void RaiseTransferFinished(Result result) => PlatformAccess.EventDispatcher.Post(() => TransferFinished(new SampleLoaderEventArgs<ISlot, Result>(this, result)), DispatcherPriority.Normal);


        /// <summary>
        /// These explicit interface events forward add and remove to the private events, so
        /// handlers attached through ISlot are the ones the Raise methods reach.
        /// </summary>
        event Action<SampleLoaderEventArgs<ISlot, SampleLoaderSlotState>> ISlot.StateChanged
        {
            add => StateChanged += value;
            remove => StateChanged -= value;
        }

        event Action<SampleLoaderEventArgs<ISlot, Result>> ISlot.CanTransferChanged
        {
            add => CanTransferChanged += value;
            remove => CanTransferChanged -= value;
        }

        event Action<ISlot> ISlot.TransferStarted
        {
            add => TransferStarted += value;
            remove => TransferStarted -= value;
        }

        event Action<SampleLoaderEventArgs<ISlot, Result>> ISlot.TransferFinished
        {
            add => TransferFinished += value;
            remove => TransferFinished -= value;
        }

        string ISlot.Id => COMUtils.Try(() => Id, typeof(SampleLoaderException));

        string ISlot.Name => COMUtils.Try(() => Name, typeof(SampleLoaderException));

        /// <summary>
        /// Available is fixed to true here and is not delegated to subclasses.
        /// </summary>
        bool ISlot.Available => true;

        SampleLoaderSlotState ISlot.State => COMUtils.Try(() => State, typeof(SampleLoaderException));

        ISample ISlot.Sample => COMUtils.Try(() => Sample, typeof(SampleLoaderException));

        Result ISlot.CanTransfer => COMUtils.Try(() => CanTransfer, typeof(SampleLoaderException));

        bool ISlot.IsTransferring => COMUtils.Try(() => IsTransferring, typeof(SampleLoaderException));

        Task<Result> ISlot.TransferTask => COMUtils.Try(() => TransferTask, typeof(SampleLoaderException));

        /// <summary>
        /// The timeout is passed through unchanged, so null reaches the subclass's optional
        /// parameter as null.
        /// </summary>
        Result ISlot.StartTransfer(TimeSpan? timeout) => COMUtils.Try(() => StartTransfer(timeout), typeof(SampleLoaderException));
    }
}
