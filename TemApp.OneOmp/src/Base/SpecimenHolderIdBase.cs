using System;
using System.Runtime.CompilerServices;
using Rendario;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Base implementation of <see cref="ISpecimenHolderId"/> where IOM code requests specific data.
    /// </summary>
    /// <typeparam name="TIOMISpecimenHolderId">An IOMKernel <see cref="ISpecimenHolderId"/> type</typeparam>
    public abstract class SpecimenHolderIdBase<TIOMISpecimenHolderId> : DisposableObjectBase, ISpecimenHolderId
        where TIOMISpecimenHolderId : class
    {
        #region Internal Private Fields/Properties and Constructors
        /// <summary>
        /// Access to Platform specific data.
        /// </summary>
        protected IPlatformAccess PlatformAccess { get; }

        /// <summary>
        /// The IOM SpecimenHolderId.
        /// </summary>
        protected TIOMISpecimenHolderId IOMISpecimenHolderId { get; }

        /// <summary>
        /// Gets the PartNumber from the active Specimen Holder.
        /// </summary>
        protected abstract string PartNumber { get; }

        /// <summary>
        /// Gets the Serial Number from the active Specimen Holder.
        /// </summary>
        protected abstract string SerialNumber { get; }

        /// <summary>
        /// Gets if Holder Id Available.
        /// </summary>
        protected abstract bool IsHolderIdAvailable { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecimenHolderIdBase{TIOMISpecimenHolderId}"/> class.
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="iomSpecimenHolderId">The IOM SpecimenHolderId.</param>
        protected SpecimenHolderIdBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMISpecimenHolderId iomSpecimenHolderId)
          : base(disposeStack)
        {
            // platformAccess is stored without a null check; RaiseHolderIdAvailabilityResult uses
            // its EventDispatcher.
            this.PlatformAccess = platformAccess;
            // ThrowWhenNull rejects a null holder-id object before it is stored.
            this.IOMISpecimenHolderId = iomSpecimenHolderId.ThrowWhenNull(nameof(iomSpecimenHolderId));
            GenericsUtils.ThrowWhenNull(IOMISpecimenHolderId, nameof(IOMISpecimenHolderId));
        }
        #endregion

        #region Private Events
        /// <summary>
        /// Occurs when the holder id is available or not.
        /// </summary>
        private event EventHandler<EventArgs<bool>> HolderIdAvailabilityChanged;
        #endregion

        #region Internal Protected Methods
        /// <summary>
        /// Raises the Holder Id is available Changed event.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected void RaiseHolderIdAvailabilityResult(bool idAvailable)
        {
            // The availability flag is captured in the posted delegate, so subscribers get the
            // value from when the event was raised, delivered later on the dispatcher.
            PlatformAccess.EventDispatcher.Post(
                delegate () { HolderIdAvailabilityChanged?.Invoke(this, new EventArgs<bool>(idAvailable)); },
                DispatcherPriority.Normal);
        }
        #endregion

        #region Implementation of ISpecimenHolderId Interface
        /// <summary>
        /// Occurs when the holder id is available or not.
        /// </summary>
        event EventHandler<EventArgs<bool>> ISpecimenHolderId.HolderIdAvailabilityChanged
        {
            // Subscription is possible only through the explicit ISpecimenHolderId interface.
            add => HolderIdAvailabilityChanged += value;
            remove => HolderIdAvailabilityChanged -= value;
        }

        /// <summary>
        /// Returns if command is available.
        /// </summary>
        bool ISpecimenHolderId.IsAvailable
        {
            // Always true at this level; whether the holder ID can actually be read is reported
            // separately through IsHolderIdAvailable.
            get => true;
        }

        /// <summary>
        /// Gets the PartNumber from the active Specimen Holder.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        string ISpecimenHolderId.PartNumber
        {
            // Holder-id failures are wrapped as StageException, not SourceException, with the
            // interface member name in the message.
            get => COMUtils.Try(() => { return PartNumber; }, typeof(StageException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISpecimenHolderId.PartNumber)); });
        }

        /// <summary>
        /// Gets the Serial Number from the active Specimen Holder.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        string ISpecimenHolderId.SerialNumber
        {
            get => COMUtils.Try(() => { return SerialNumber; }, typeof(StageException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISpecimenHolderId.SerialNumber)); });
        }

        /// <summary>
        /// Gets if Holder Id Available.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        bool ISpecimenHolderId.IsHolderIdAvailable
        {
            // A hardware failure while checking availability throws instead of returning false.
            get => COMUtils.Try(() => { return IsHolderIdAvailable; }, typeof(StageException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISpecimenHolderId.IsHolderIdAvailable)); });
        }
        #endregion
    }
}
