/*
 * Declares a spectrum paired with its X-ray location, whose counts can be increased with another
 * spectrum's counts.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    public interface ISpectrumAndLocation
    {
        ISpectrum Spectrum { get; }

        XRayLocation Location { get; }

        /// <summary>
        /// The spectrum factory is passed in, so the summed spectrum can be built by the caller's
        /// chosen factory.
        /// </summary>
        void AddSpectrumCounts(ISpectrum other, IMeasuredSpectrumFactory meauredSpectrumFactory);
    }
}
