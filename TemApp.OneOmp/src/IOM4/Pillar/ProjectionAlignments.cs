/*
 * Exposes the image deflector's diffraction shift, image shift and magnification-dependent shift
 * correction as SizeF values. Every access goes through IOMAlignments, which looks up the image
 * deflector in the deflector collection captured at construction and casts it to its alignments
 * interface each time. Setters wrap the SizeF in a coordinate object inside a using block, so that
 * object is disposed right after it is assigned.
 */
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class ProjectionAlignments : ProjectionAlignmentsBase<IomOpticsRCW.IOptics3>
    {
        protected IomOpticsRCW.IDeflectorCollection2 IOMIDeflectorCollection2 { get; }
        protected IomOpticsRCW.IImageDcDeflectorAlignments2 IOMAlignments => IOMIDeflectorCollection2[IomOpticsRCW.enDeflector.enImage].As<IomOpticsRCW.IImageDcDeflector3>().ThrowWhenNull(nameof(IOMAlignments)).Alignments.As<IomOpticsRCW.IImageDcDeflectorAlignments2>();

        /// <summary>
        /// Diffraction shift is stored in the image deflector's Tilt alignment, not in a shift
        /// property.
        /// </summary>
        protected override SizeF DiffractionShift {
            get => IOMAlignments.Tilt.ToSizeF(true);
            set {
                using (var vector = value.ToCoordinateFloat())

                    IOMAlignments.Tilt = vector.Object;
            }
        }

        protected override SizeF ImageShift {
            get => IOMAlignments.Shift.ToSizeF(true);
            set {
                using (var vector = value.ToCoordinateFloat())
                    IOMAlignments.Shift = vector.Object;
            }
        }

        protected override SizeF MagnificationCorrection
        {
            get => IOMAlignments.MagnificationDependentShiftCorrection.ToSizeF(true);
            set
            {
                using (var vector = value.ToCoordinateFloat())
                    IOMAlignments.MagnificationDependentShiftCorrection = vector.Object;
            }
        }

        public ProjectionAlignments(IDisposeStack disposeStack, IPlatformAccess platformAccess,
                                    IInstrument instrument, IomOpticsRCW.IOptics3 iomOptics)
            : base(disposeStack, platformAccess, instrument, iomOptics)
        {
            // IOMOptics is the optics object given to the base constructor, which has already run
            // by this point.
            IOMIDeflectorCollection2 = IOMOptics.Deflectors.As<IomOpticsRCW.IDeflectorCollection2>();
        }
    }
}
