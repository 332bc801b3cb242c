/*
 * Exposes diffraction shift, image shift and magnification correction, each a System.Drawing
 * SizeF, as read-write IProjectionAlignments properties. Every get and set goes to a protected
 * abstract property of the same name through COMUtils.Try, with OpticsException as the exception
 * type and a callback that calls OverrideCOMMessage with the property name. The constructor stores
 * the platform, instrument and wrapped optics object for use by derived classes.
 */
namespace TemApp.OneOmp.Base
{
    using Rendario.Applications.Common.Omp.Interface;
    using JetBrains.Annotations;
    using System.Drawing;
    using TemApp.Core.Utilities.Dispose;
    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Interfaces;
    using TemApp.OneOmp.IOM4;

    public abstract class ProjectionAlignmentsBase<TIOMIOptics> : DisposableObjectBase, IProjectionAlignments where TIOMIOptics : class
    {
        protected IPlatformAccess PlatformAccess { get; }

        protected IInstrument Instrument { get; }

        protected TIOMIOptics IOMOptics { get; }

        protected ProjectionAlignmentsBase([NotNull] IDisposeStack disposeStack, [NotNull] IPlatformAccess platformAccess, [NotNull] IInstrument instrument, [NotNull] TIOMIOptics iomOptics)
            : base(disposeStack)
        {
            // Each argument is run through ThrowWhenNull with its own name, and the results fill
            // get-only properties, so they are assigned only here.
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMOptics = iomOptics.ThrowWhenNull(nameof(iomOptics));
        }

        #region IProjectionAlignments Members

        protected abstract SizeF DiffractionShift { get; set; }

        protected abstract SizeF ImageShift { get; set; }

        protected abstract SizeF MagnificationCorrection { get; set; }

        SizeF IProjectionAlignments.DiffractionShift
        {
            get => COMUtils.Try(() => DiffractionShift, typeof(OpticsException), x => x.OverrideCOMMessage(nameof(DiffractionShift)));
            // The message callback uses nameof on the protected property, which gives the same
            // text as the interface member, here "DiffractionShift".
            set => COMUtils.Try(() => DiffractionShift = value, typeof(OpticsException), x => x.OverrideCOMMessage(nameof(DiffractionShift)));
        }

        SizeF IProjectionAlignments.ImageShift
        {
            get => COMUtils.Try(() => ImageShift, typeof(OpticsException), x => x.OverrideCOMMessage(nameof(ImageShift)));
            set => COMUtils.Try(() => ImageShift = value, typeof(OpticsException), x => x.OverrideCOMMessage(nameof(ImageShift)));
        }

        SizeF IProjectionAlignments.MagnificationCorrection
        {
            get => COMUtils.Try(() => MagnificationCorrection, typeof(OpticsException), x => x.OverrideCOMMessage(nameof(MagnificationCorrection)));
            set => COMUtils.Try(() => MagnificationCorrection = value, typeof(OpticsException), x => x.OverrideCOMMessage(nameof(MagnificationCorrection)));
        }
        #endregion IProjectionAlignments members
    }
}
