/*
 * Wraps one aperture of an aperture mechanism for the base class. Name and type go through
 * CacheProperty, while diameter, reference position and offset are read from the underlying object
 * on every access. Setting Offset converts the vector to a coordinate object and assigns that
 * object's Object to the hardware.
 */
namespace TemApp.OneOmp.IOM4.Pillar
{
    using System;

    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Types;
    using Rendario.Common.gen;
    using IomApertureMechanismRCW;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Base;
    using TemApp.OneOmp.Extensions;
    using TemApp.OneOmp.IOM4.Extensions;
    using TemApp.OneOmp.Interfaces;

    using IAperture = IomApertureMechanismRCW.IAperture;

    public class Aperture : ApertureBase<IAperture>
    {
        protected override string Name => CacheProperty(() => IOMAperture.Name);

        protected override ApertureType Type => CacheProperty(() => IOMAperture.Type.ToOmpApertureType());

        protected override double Diameter => IOMAperture.Diameter;

        protected override Vector ReferencePosition => IOMAperture.ReferencePosition.ToVector();

        protected override Vector Offset {
            get => IOMAperture.Offset.ToVector();
            set {
                // The converted coordinate lives only for this block; it is disposed right after
                // the hardware property has been assigned from it.
                using (var vectorData = value.ToCoordinateFloat()) {
                    IOMAperture.Offset = vectorData.Object;
                }

            }
        }

        public Aperture(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            IInstrument instrument,
            IAperture iomAperture)
            : base(disposeStack, platformAccess, instrument, iomAperture)
        {
        }
    }
}
