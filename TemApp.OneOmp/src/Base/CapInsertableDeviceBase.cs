using System;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Implementation for <see cref="ICapInsertableDevice"/>.
    /// This class adds common behaviors for all <see cref="TIOMIInsertableDevice"/> enabled.
    /// </summary>
    public abstract class CapInsertableDeviceBase<TIOMIInsertableDevice> : CacheableModel, ICapInsertableDevice, ICapInsertableDeviceEvents
    where TIOMIInsertableDevice : class
    {
        /// <summary>
        /// Registers with the dispose stack through the base, and rejects a null hardware object.
        /// </summary>
        public CapInsertableDeviceBase(IDisposeStack disposeStack, TIOMIInsertableDevice iomInsertableDevice) : base(disposeStack)
        {
            IOMInsertableDevice = iomInsertableDevice.ThrowWhenNull(nameof(iomInsertableDevice));
        }

        /// <summary>
        /// Raises <see cref="InsertionStateChanged"/> event.
        /// </summary>
        protected void RaiseInsertionStateChanged(DetectorInsertionState value) => InsertionStateChanged?.Invoke(value);

        #region ICapInsertableDeviceEvents members

        /// <summary>
        /// Explicit accessors keep the backing event private, so only this class and derived ones
        /// can raise it.
        /// </summary>
        event Action<DetectorInsertionState> ICapInsertableDeviceEvents.InsertionStateChanged
        {
            add => InsertionStateChanged += value;
            remove => InsertionStateChanged -= value;
        }

        #endregion

        #region ICapInsertableDevice members

        bool ICapInsertableDevice.IsAvailable => IsAvailable;

        protected abstract bool IsAvailable { get; }

        /// <summary>
        /// Returns this instance, so subscribing through Events attaches to the same private event.
        /// </summary>
        ICapInsertableDeviceEvents ICapInsertableDevice.Events => this;

        DetectorInsertionState ICapInsertableDevice.InsertionState => InsertionState;

        protected abstract DetectorInsertionState InsertionState { get; }

        /// <summary>
        /// Insert and Retract are passed through without exception conversion, so hardware errors
        /// reach the caller as thrown.
        /// </summary>
        void ICapInsertableDevice.Insert() => Insert();

        protected abstract void Insert();

        void ICapInsertableDevice.Retract() => Retract();

        protected abstract void Retract();

        #endregion

        /// <summary>
        /// Raised when the insertion state of <see cref="IOMInsertableDevice"/> has changed
        /// or updated on its own.
        /// </summary>
        private event Action<DetectorInsertionState> InsertionStateChanged;

        /// <summary>
        /// Gets the <see cref="TIOMIInsertableDevice"/> instance.
        /// </summary>
        protected TIOMIInsertableDevice IOMInsertableDevice { get; }
    }
}
