/*
 * Extends the base illumination pillar so it can turn a beam intensity into a beam diameter
 * through the beam interface of the optics object. The constructor reaches that interface by
 * converting the optics to IOptics4 and then IBeam, and asks it once whether the conversion is
 * supported. The stored answer is what the overridden flag reports to the base class.
 * GetBeamDiameterFromIntensity checks its inputs, builds a parameter structure from the optics
 * settings, and returns the converted value.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.SharedObjects;
using IomOpticsRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class Illumination4 : Illumination
    {
        public Illumination4(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument,
                             IColumn2_5 iomColumn, IOptics3 iomOptics)
            : base(disposeStack, platformAccess, instrument, iomColumn, iomOptics)
        {
            // Both conversions happen once at construction, so every later diameter request reuses
            // this single beam reference.
            IOMBeam = iomOptics.As<IOptics4>().As<IBeam>();
            // Evaluated once here, so the flag does not follow any later change in the beam's
            // reported support.
            SupportsBeamDiameterFromIntensity = IOMBeam.IsConvertIntensityToBeamDiameterSupported();
        }

        private IBeam IOMBeam { get; }

        protected override bool SupportsBeamDiameterFromIntensity { get; }

        protected override double GetBeamDiameterFromIntensity(Rendario.SharedObjects.Optics opticsSettings)
        {
            // Both an intensity and a C2 aperture are required; a null Apertures object also fails
            // this check through the null-conditional access.
            if (!opticsSettings.Intensity.HasValue || opticsSettings.Apertures?.C2Aperture == null)
            {
                throw new NotSupportedException("Could not retrieve intensity or no c2aperture is being used.");
            }

            var parameters = ConvertOpticsToDiameterIntensityParameters(opticsSettings);
            // The absolute value makes the returned diameter non-negative, so a converted value of
            // -1.5 is returned as 1.5.
            return Math.Abs(IOMBeam.ConvertIntensityToBeamDiameter(opticsSettings.Intensity.Value, parameters));
        }

        private DiameterIntensityParameters ConvertOpticsToDiameterIntensityParameters(Rendario.SharedObjects.Optics optics)
        {
            // The illumination mode, free sub-mode and probe sub-mode are fixed constants here,
            // not taken from the settings. EftemMode is 1 when EFTEMOn is true and 0 otherwise.
            // The C2 aperture is dereferenced without a null check, which relies on the caller's
            // earlier check.
            var parameters = new DiameterIntensityParameters
            {
                ColumnOperatingMode = optics.ColumnOperatingMode.ToIomColumnOperationMode(),
                EftemMode = (enEftemMode) (optics.EFTEMOn ? 1 : 0),
                IlluminationFreeSubMode = enIlluminationFreeSubMode.enIlluminationFreeSubMode_None,
                IlluminationMode = enIlluminationMode_e.enIlluminationMode_NoMode,
                IlluminationProbeSubMode = enIlluminationProbeSubMode.enIlluminationProbeSubMode_DiffractionProbe,
                objMode = optics.ObjectiveLensMode.ToIomObjectiveLensMode(),
                ProbeMode = optics.ProbeMode.ToIomProbeMode(),
                ProjectorMode = optics.ProjectorMode.ToIomProjectorMode(),
                c2aperture = optics.Apertures.C2Aperture.Diameter,
            };

            return parameters;
        }
    }
}
