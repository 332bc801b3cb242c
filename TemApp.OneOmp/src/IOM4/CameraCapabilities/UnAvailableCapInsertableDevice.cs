/*
 * Provides one shared insertable device that reports itself unavailable with an unknown-error
 * insertion state. It ignores event subscriptions, does nothing on Insert or Retract, and serves
 * as its own events object.
 */
using System;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    public sealed class UnAvailableCapInsertableDevice : ICapInsertableDevice, ICapInsertableDeviceEvents
    {
        public static ICapInsertableDevice Instance { get; } = new UnAvailableCapInsertableDevice();

        /// <summary>
        /// The private constructor keeps Instance as the only object of this type.
        /// </summary>
        private UnAvailableCapInsertableDevice()
        {
        }

        #region 'ICapInsertableDevice' implementation
        bool ICapInsertableDevice.IsAvailable => false;

        ICapInsertableDeviceEvents ICapInsertableDevice.Events => this;

        /// <summary>
        /// Subscriptions are discarded, so handlers are never called.
        /// </summary>
        event Action<Rendario.Applications.Common.Omp.Interface.DetectorInsertionState> ICapInsertableDeviceEvents.InsertionStateChanged
        {
            add { }

            remove { }
        }

        Rendario.Applications.Common.Omp.Interface.DetectorInsertionState ICapInsertableDevice.InsertionState =>
            Rendario.Applications.Common.Omp.Interface.DetectorInsertionState.DetectorInsertionState_UnknownError;

        public void Insert()
        {
        }

        public void Retract()
        {
        }
        #endregion
    }
}
