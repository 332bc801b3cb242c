/*
 * Adapts a protection-status object to IProtectionStatus and its events interface, with derived
 * classes supplying availability, the protection mechanisms and the currently active protections.
 * Derived classes report changes by calling RaiseProtectionActivated or
 * RaiseProtectionDeactivated. These post the event to PlatformAccess.EventDispatcher at Normal
 * priority instead of invoking handlers on the calling thread. None of the forwarders pass through
 * COMUtils.Try, so exceptions from derived members reach callers directly. The constructor guards
 * its arguments with ThrowWhenNull and ThrowWhenNullOrEmpty and builds a logger.
 */
using System;
using Rendario.Applications.Common.Logging;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Implementation for <see cref="IProtectionStatus"/>.
    /// This class adds common behaviors for all <see cref="TIOMIProtectionStatus"/> enabled.
    /// </summary>
    public abstract class CapProtectionStatusBase<TIOMIProtectionStatus> : CacheableModel, IProtectionStatus, IProtectionStatusEvents
    where TIOMIProtectionStatus : class
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        protected CapProtectionStatusBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMIProtectionStatus iomProtectionStatus, string cameraName) : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            IOMProtectionStatus = iomProtectionStatus.ThrowWhenNull(nameof(iomProtectionStatus));
            CameraName = cameraName.ThrowWhenNullOrEmpty(nameof(cameraName));

            // GetType() returns the runtime type, so log messages are attributed to the concrete
            // derived class rather than this base.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        protected void RaiseProtectionActivated(int id, string cause, string effect)
        {
            // The event field is read and the Protection built only when the dispatcher runs the
            // posted action. Handlers subscribed at that moment receive it, and nothing runs if
            // none are subscribed. For example, RaiseProtectionActivated(3, cause, effect)
            // delivers a Protection with Id 3.
            PlatformAccess.EventDispatcher.Post(() => ProtectionActivated?.Invoke(new Protection
            {
                Id = id,
                Cause = cause,
                Effect = effect
            }), DispatcherPriority.Normal);
        }

        protected void RaiseProtectionDeactivated(int id)
        {
            // Deactivation uses the same deferred delivery as activation but carries only the id.
            PlatformAccess.EventDispatcher.Post(() => ProtectionDeactivated?.Invoke(id), DispatcherPriority.Normal);
        }

        #region IProtectionStatus members

        bool IProtectionStatus.IsAvailable => IsAvailable;

        protected abstract bool IsAvailable { get; }

        /// <summary>
        /// Events returns this, so subscriptions made through it land on the explicit add and
        /// remove accessors below.
        /// </summary>
        IProtectionStatusEvents IProtectionStatus.Events => this;

        event Action<Protection> IProtectionStatusEvents.ProtectionActivated
        {
            add => ProtectionActivated += value;
            remove => ProtectionActivated -= value;
        }

        event Action<int> IProtectionStatusEvents.ProtectionDeactivated
        {
            add => ProtectionDeactivated += value;
            remove => ProtectionDeactivated -= value;
        }

        ProtectionMechanism[] IProtectionStatus.ProtectionMechanisms => ProtectionMechanisms;

        protected abstract ProtectionMechanism[] ProtectionMechanisms { get; }

        Protection[] IProtectionStatus.ActiveProtections => ActiveProtections;

        protected abstract Protection[] ActiveProtections { get; }

        #endregion

        /// <summary>
        /// Gets the <see cref="IPlatformAccess"/> instance.
        /// </summary>
        protected IPlatformAccess PlatformAccess { get; }

        /// <summary>
        /// Raised when the protection state changes.
        /// </summary>
        private event Action<Protection> ProtectionActivated;

        /// <summary>
        /// Raised when the protection state changes.
        /// </summary>
        private event Action<int> ProtectionDeactivated;

        /// <summary>
        /// Gets the <see cref="TIOMIProtectionStatus"/> instance.
        /// </summary>
        protected TIOMIProtectionStatus IOMProtectionStatus { get; }

        /// <summary>
        /// Gets the <see cref="ILogMessage"/> instance.
        /// </summary>
        protected ILogMessage Log { get; }

        protected string CameraName { get; }
    }
}
