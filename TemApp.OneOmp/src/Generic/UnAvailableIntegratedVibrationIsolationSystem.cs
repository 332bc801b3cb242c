/*
 * Stands in for a missing vibration isolation system as one shared instance: the State getter
 * throws an OmpException and Dispose does nothing.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.Generic
{
    public sealed class UnAvailableIntegratedVibrationIsolationSystem : IIntegratedVibrationIsolationSystem
    {
        public static IIntegratedVibrationIsolationSystem Instance { get; } = new UnAvailableIntegratedVibrationIsolationSystem();

        /// <summary>
        /// Starts with an empty handler, so the delegate is not null even when no one has
        /// subscribed.
        /// </summary>
        public event Action<IvisState> StateChanged = _ => { };

        public IvisState State =>
            throw new OmpException(IVISNotAvailableMessage);

        private UnAvailableIntegratedVibrationIsolationSystem()
        {
        }

        public void Dispose()
        {
        }

        private const string IVISNotAvailableMessage = "IVIS is not available.";
    }
}
