/*
 * Holds a spectrum together with the X-ray location it was measured at. Instances come from a
 * CollectedXRay via a spectrum factory, from a test helper, or from the empty constructor used for
 * deserialization. Both properties have private setters, so outside code changes the spectrum only
 * through AddSpectrumCounts. That method replaces it with a new factory-made spectrum holding the
 * channel-wise sum of counts and the summed live and real times.
 */
using System;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Welteren.Utils.Common.ArrayHelpers;

namespace Maps.Mineralogy.Plugin.Common
{
    public class SpectrumAndLocation : ISpectrumAndLocation
    {
        /// <summary>
        /// This constructor is public to enable deserialization of a spectrum and location.
        /// </summary>
        public SpectrumAndLocation()
        {
        }

        public ISpectrum Spectrum { get; private set; }
        public XRayLocation Location { get; private set; }

        /// <summary>
        /// Requires Spectrum to be set and both spectra to have the same channel count. A null live
        /// or real time counts as 0, so live times of 1.5 and null sum to 1.5.
        /// </summary>
        public void AddSpectrumCounts(ISpectrum other, IMeasuredSpectrumFactory meauredSpectrumFactory)
        {
            if (Spectrum.ChannelCounts.Count != other.ChannelCounts.Count)
            {
                throw new ArgumentException("Must have identical channel counts");
            }

            // ToArray yields a fresh array, so the in-place ElementWiseAdd leaves the existing
            // spectrum's counts untouched.
            var spectrumChannels = Spectrum.ChannelCounts.ToArray();
            spectrumChannels.ElementWiseAdd(other.ChannelCounts.ToArray());
            var newSpectrum = meauredSpectrumFactory.Create(spectrumChannels,
                                                            Spectrum.LiveTime.GetValueOrDefault() + other.LiveTime.GetValueOrDefault(),
                                                            Spectrum.RealTime.GetValueOrDefault() + other.RealTime.GetValueOrDefault());

            Spectrum = newSpectrum;
        }

        public static ISpectrumAndLocation CreateSpectrumWithLocation(CollectedXRay xray,
                                                    IMeasuredSpectrumFactory spectrumFactory)
        {

            return new SpectrumAndLocation
            {
                Location = xray.XRayLocation,
                Spectrum = spectrumFactory.Create(xray.Spectrum.ChannelData.AsLongArray(), xray.Spectrum.LifeTime, xray.Spectrum.RealTime)
            };
        }

        [Obsolete]
        public static SpectrumAndLocation CreateForUnitTest(ISpectrum spectrum, XRayLocation location)
        {
            return new SpectrumAndLocation
            {
                Location = location,
                Spectrum = spectrum,
            };
        }
    }
}
