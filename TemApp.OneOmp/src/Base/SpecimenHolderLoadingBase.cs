using System;
using Rendario;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using Rendario.Applications.Common.Logging;
using System.Runtime.CompilerServices;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Base implementation of <see cref="ISpecimenHolderLoading"/> where IOM code requests specific data.
    /// </summary>
    /// <typeparam name="TIOMIStage">An IOMKernel <see cref="ISpecimenHolderLoading"/> type</typeparam>
    public abstract class SpecimenHolderLoadingBase<TIOMIStage> : CacheableModel, ISpecimenHolderLoading
        where TIOMIStage : class
    {
        #region Private Events
        /// <summary>
        /// Occurs when the specimen holder changed.
        /// </summary>
        private event EventHandler<Rendario.EventArgs<ISpecimenHolder>> SelectedHolderChanged;
        #endregion

        #region Internal Protected Fields/Properties and Constructors
        /// <summary>
        /// Logging mechanism used for this object.
        /// </summary>
        protected ILogMessage Log { get; }

        /// <summary>
        /// Gets the selected specimen holder.
        /// </summary>
        protected abstract ISpecimenHolder SelectedSpecimenHolder { get; }

        /// <summary>
        /// Access to Platform specific data.
        /// </summary>
        protected IPlatformAccess PlatformAccess { get; }

        /// <summary>
        /// The IOM instrument.
        /// </summary>
        protected IInstrument Instrument { get; }

        /// <summary>
        /// The IOM Stage.
        /// </summary>
        protected TIOMIStage IOMStage { get; }

        /// <summary>
        /// Gets the Specimen Holder Safety.
        /// </summary>
        protected abstract ISpecimenHolderSafety SpecimenHolderSafety { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecimenHolderLoadingBase{TIOMIStage}"/> class.
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomStage">The IOM Stage.</param>
        protected SpecimenHolderLoadingBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIStage iomStage)
          : base(disposeStack)
        {
            // All three arguments are required, since the event posting and derived classes use
            // them without further checks.
            this.PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            this.Instrument = instrument.ThrowWhenNull(nameof(instrument));
            this.IOMStage = iomStage.ThrowWhenNull(nameof(iomStage));

            // GetType() gives the concrete derived type, so log entries name the subclass rather
            // than this base class.
            this.Log = new LogMessage(Constants.LogOriginator, GetType());
        }
        #endregion

        #region Internal Protected Methods
        /// <summary>
        /// Call this function to raise the SelectedHolderChanged event.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected void RaiseSelectedHolderChanged(ISpecimenHolder specimenHolder)
        {
            // The holder passed in is captured when this is called and delivered later on the
            // dispatcher; it may be null, since it is not checked here.
            PlatformAccess.EventDispatcher.Post(delegate () { SelectedHolderChanged?.Invoke(this, new Rendario.EventArgs<ISpecimenHolder>(specimenHolder)); }, DispatcherPriority.Normal);
        }
        #endregion

        #region Implementation of ISpecimenHolderLoading Interface
        /// <summary>
        /// Occurs when the specimen holder changed.
        /// </summary>
        event EventHandler<Rendario.EventArgs<ISpecimenHolder>> ISpecimenHolderLoading.SelectedHolderChanged
        {
            // Subscription is possible only through the explicit ISpecimenHolderLoading interface.
            add => SelectedHolderChanged += value;
            remove => SelectedHolderChanged -= value;
        }

        /// <summary>
        /// Gets the Specimen Holder Safety.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        ISpecimenHolderSafety ISpecimenHolderLoading.SpecimenHolderSafety
        {
            // Stage-level failures are reported as StageException under the SpecimenHolderSafety
            // name.
            get => COMUtils.Try(() => { return SpecimenHolderSafety; }, typeof(StageException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISpecimenHolderLoading.SpecimenHolderSafety)); });
        }
        
        /// <summary>
        /// Gets the selected specimen holder.
        /// </summary>
        ISpecimenHolder ISpecimenHolderLoading.SelectedSpecimenHolder
        {
            // Reading the selected holder is wrapped the same way; this getter has no exception
            // tag in its summary but can still throw through COMUtils.Try.
            get => COMUtils.Try(() => { return SelectedSpecimenHolder; }, typeof(StageException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISpecimenHolderLoading.SelectedSpecimenHolder)); });
        }
        #endregion
    }
}
