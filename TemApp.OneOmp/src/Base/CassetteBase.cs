/*
 * Adapts a cassette object of type TIOMICassette to the sample-loading ICassette interface, whose
 * members forward to protected abstract counterparts implemented by a derived class. Every
 * property forwarder runs inside COMUtils.Try with SampleLoaderException. Derived classes announce
 * docking changes through RaiseDockingStateChanged, which posts the event to
 * PlatformAccess.EventDispatcher. Platform access, the wrapped object and the logger are fixed in
 * the constructor.
 */
using System;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Implements <see cref="ICassette"/>.
    /// </summary>
    public abstract class CassetteBase<TIOMICassette> : CacheableModel, Rendario.Applications.Common.Omp.Interface.SampleLoading.ICassette
    where TIOMICassette : class
    {
        /// <summary>
        /// Starts with an empty handler so the delegate is never null and can be invoked without a
        /// null check; outside code has no reference to that initial handler and cannot remove it.
        /// </summary>
        private event Action<SampleLoaderEventArgs<ICassette, DockingState>> DockingStateChanged = b => { };

        /// <summary>
        /// Constructor.
        /// </summary>
        protected CassetteBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMICassette iomCassette) : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            IOMCassette = iomCassette.ThrowWhenNull(nameof(iomCassette));

            // GetType() yields the concrete derived type, so its log entries are attributed to
            // that class.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        /// <summary>
        /// Raises <see cref="DockingStateChanged"/> event. Marshal on the UI thread.
        /// </summary>
        protected void RaiseDockingStateChanged(DockingState dockingState)
        {
            // Posted at Normal priority, so handlers run later on the dispatcher rather than
            // inside the caller. The args carry this cassette as sender together with the state
            // captured at the call.
            PlatformAccess.EventDispatcher.Post(() => DockingStateChanged(new SampleLoaderEventArgs<ICassette, DockingState>(this, dockingState)), DispatcherPriority.Normal);
        }

        #region ICassette members

        event Action<SampleLoaderEventArgs<ICassette, DockingState>> ICassette.DockingStateChanged
        {
            // Explicit add and remove write to the private field, so outside code can subscribe
            // only through the ICassette interface.
            add => DockingStateChanged += value;
            remove => DockingStateChanged -= value;
        }

        string ICassette.Id => COMUtils.Try(() => Id, typeof(SampleLoaderException));

        protected abstract string Id { get; }

        string ICassette.Name => COMUtils.Try(() => Name, typeof(SampleLoaderException));

        protected abstract string Name { get; }

        bool ICassette.SupportsDocking => COMUtils.Try(() => SupportsDocking, typeof(SampleLoaderException));

        protected abstract bool SupportsDocking { get; }

        DockingState ICassette.DockingState => COMUtils.Try(() => DockingState, typeof(SampleLoaderException));

        protected abstract DockingState DockingState { get; }

        bool ICassette.SupportsInventory => COMUtils.Try(() => SupportsInventory, typeof(SampleLoaderException));

        protected abstract bool SupportsInventory { get; }

        ICassetteSlot[] ICassette.Slots => COMUtils.Try(() => Slots, typeof(SampleLoaderException));

        protected abstract ICassetteSlot[] Slots { get; }

        #endregion

        /// <summary>
        /// Gets the <see cref="ILogMessage"/> instance.
        /// </summary>
        protected ILogMessage Log { get; }

        /// <summary>
        /// Gets the <see cref="IPlatformAccess"/> instance.
        /// </summary>
        protected IPlatformAccess PlatformAccess { get; }

        /// <summary>
        /// Gets the <see cref="TIOMICassette"/> instance.
        /// </summary>
        protected TIOMICassette IOMCassette { get; }
    }
}
