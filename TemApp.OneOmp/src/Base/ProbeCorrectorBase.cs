/*
 * Exposes three condenser stigmator settings, each a PointD, as read-write IProbeCorrector
 * properties. Every get and set is forwarded to a protected abstract property of the same name
 * through COMUtils.Try, with ProbeCorrectorException as the exception type and a callback that
 * calls OverrideCOMMessage with the property name. A derived class implements the optics access
 * using the wrapped object and the stored platform and instrument.
 */
namespace TemApp.OneOmp.Base
{
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Types;
    using JetBrains.Annotations;
    using TemApp.Core.Utilities.Dispose;
    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Interfaces;
    using TemApp.OneOmp.IOM4;

    public abstract class ProbeCorrectorBase<TIOMIOptics> : DisposableObjectBase, IProbeCorrector where TIOMIOptics : class
    {
        protected IPlatformAccess PlatformAccess { get; }

        protected IInstrument Instrument { get; }

        protected TIOMIOptics IOMOptics { get; }

        protected ProbeCorrectorBase([NotNull] IDisposeStack disposeStack, [NotNull] IPlatformAccess platformAccess, [NotNull] IInstrument instrument, [NotNull] TIOMIOptics iomOptics)
            : base(disposeStack)
        {
            // Arguments pass through ThrowWhenNull in parameter order before being stored in
            // get-only properties, so these references stay fixed for the object's lifetime.
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMOptics = iomOptics.ThrowWhenNull(nameof(iomOptics));
        }

        #region IProbeCorrector Members

        /// <summary>
        /// Both accessors are abstract, so each derived class must implement the setter as well as
        /// the getter.
        /// </summary>
        protected abstract PointD CondenserStigmator3Fold { get; set; }

        protected abstract PointD CondenserStigmatorComa { get; set; }

        protected abstract PointD CondenserStigmatorCoarse { get; set; }

        PointD IProbeCorrector.CondenserStigmator3Fold
        {
            get => COMUtils.Try(() => CondenserStigmator3Fold, typeof(ProbeCorrectorException), x => x.OverrideCOMMessage(nameof(CondenserStigmator3Fold)));

            // The setter lambda captures value and assigns it to the protected property. That name
            // binds to the derived override, not to this interface member.
            set => COMUtils.Try(() => CondenserStigmator3Fold = value, typeof(ProbeCorrectorException), x => x.OverrideCOMMessage(nameof(CondenserStigmator3Fold)));
        }

        PointD IProbeCorrector.CondenserStigmatorComa
        {
            get => COMUtils.Try(() => CondenserStigmatorComa, typeof(ProbeCorrectorException), x => x.OverrideCOMMessage(nameof(CondenserStigmatorComa)));

            set => COMUtils.Try(() => CondenserStigmatorComa = value, typeof(ProbeCorrectorException), x => x.OverrideCOMMessage(nameof(CondenserStigmatorComa)));
        }

        PointD IProbeCorrector.CondenserStigmatorCoarse
        {
            get => COMUtils.Try(() => CondenserStigmatorCoarse, typeof(ProbeCorrectorException), x => x.OverrideCOMMessage(nameof(CondenserStigmatorCoarse)));

            set => COMUtils.Try(() => CondenserStigmatorCoarse = value, typeof(ProbeCorrectorException), x => x.OverrideCOMMessage(nameof(CondenserStigmatorCoarse)));
        }
        #endregion IProbeCorrector members
    }
}
