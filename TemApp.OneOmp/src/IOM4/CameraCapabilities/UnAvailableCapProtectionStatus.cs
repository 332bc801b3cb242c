/*
 * Provides one shared protection status that reports itself unavailable and has no mechanisms or
 * active protections. It acts as its own events object, and those events drop every subscription.
 */
using System;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    public sealed class UnAvailableCapProtectionStatus : IProtectionStatus, IProtectionStatusEvents
    {
        /// <summary>
        /// Callers share this one instance; the private constructor prevents creating others.
        /// </summary>
        public static IProtectionStatus Instance { get; } = new UnAvailableCapProtectionStatus();

        private UnAvailableCapProtectionStatus()
        {
        }

        #region 'IProtectionStatus' implementation
        bool IProtectionStatus.IsAvailable => false;

        IProtectionStatusEvents IProtectionStatus.Events => this;

        event Action<Protection> IProtectionStatusEvents.ProtectionActivated
        {
            add { }

            remove { }
        }

        event Action<int> IProtectionStatusEvents.ProtectionDeactivated
        {
            add { }

            remove { }
        }

        /// <summary>
        /// Returns empty arrays rather than null, so callers can enumerate them without null
        /// checks.
        /// </summary>
        ProtectionMechanism[] IProtectionStatus.ProtectionMechanisms => Array.Empty<ProtectionMechanism>();

        Protection[] IProtectionStatus.ActiveProtections => Array.Empty<Protection>();
        #endregion
    }
}
