/*
 * Routes IBeamStopper calls to protected abstract members that a subclass implements for a given
 * IOM beam stopper type. Each explicit interface member goes through COMUtils.Try with
 * BeamStopperException and a callback that calls OverrideCOMMessage with the interface member's
 * name. This covers the State and IsAvailable reads and the Insert, InsertHalfway and Retract
 * actions. The constructor stores the platform, the instrument and the IOM object for subclasses.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Unlike the other base classes here, this one derives from DisposableObjectBase instead of
    /// CacheableModel. TIOMIBeamStopper only sets the type of IOMBeamStopper.
    /// </summary>
    public abstract class BeamStopperBase<TIOMIBeamStopper> :
    DisposableObjectBase, IBeamStopper
    where TIOMIBeamStopper : class
    {
        #region Properties

        protected abstract BeamStopperState State { get; }
        protected abstract bool IsAvailable { get; }

        #endregion
        #region Functions

        protected abstract void Insert();

        protected abstract void InsertHalfway();

        protected abstract void Retract();

        #endregion 

        #region Access

        protected TemApp.OneOmp.Interfaces.IPlatformAccess PlatformAccess { get; }
        protected IInstrument Instrument { get; }
        protected TIOMIBeamStopper IOMBeamStopper { get; }

        #endregion

        #region Setup / Teardown

        /// <summary>
        /// Each dependency passes through ThrowWhenNull with its parameter name before it is
        /// stored. disposeStack goes to the DisposableObjectBase constructor.
        /// </summary>
        protected BeamStopperBase(IDisposeStack disposeStack,
            TemApp.OneOmp.Interfaces.IPlatformAccess platformAccess, IInstrument instrument, TIOMIBeamStopper iomBeamStopper) : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMBeamStopper = iomBeamStopper.ThrowWhenNull(nameof(iomBeamStopper));
        }

        #endregion

        #region IBeamStopper

        BeamStopperState IBeamStopper.State =>
            COMUtils.Try(() => State, typeof(BeamStopperException), ex => ex.OverrideCOMMessage(nameof(IBeamStopper.State)));

        bool IBeamStopper.IsAvailable =>
            COMUtils.Try(() => IsAvailable, typeof(BeamStopperException), ex => ex.OverrideCOMMessage(nameof(IBeamStopper.IsAvailable)));

        /// <summary>
        /// The actions take no arguments and return nothing, so they are passed as method groups.
        /// The property reads above need lambdas to return the hook's value.
        /// </summary>
        void IBeamStopper.Insert() =>
            COMUtils.Try(Insert, typeof(BeamStopperException), ex => ex.OverrideCOMMessage(nameof(IBeamStopper.Insert)));

        void IBeamStopper.InsertHalfway() =>
            COMUtils.Try(InsertHalfway, typeof(BeamStopperException), ex => ex.OverrideCOMMessage(nameof(IBeamStopper.InsertHalfway)));

        void IBeamStopper.Retract() =>
            COMUtils.Try(Retract, typeof(BeamStopperException), ex => ex.OverrideCOMMessage(nameof(IBeamStopper.Retract)));

        #endregion
    }
}
