/*
 * Pairs each spectrum returned for an acquisition batch with the X-ray location at the same index,
 * and exposes the pairs and their count. The constructor rejects a null spectrum list or a count
 * mismatch. It then copies calibration header fields from an initial spectrum into every spectrum
 * and fills a missing real time from the batch dwell time. The spectra passed in are modified in
 * place, not copied. TileAcquisitionTime is only stored here for callers to set and read.
 */
using System;
using System.Collections.Generic;
using BrukerService.Interface.Types;
using Maps.Mineralogy.Plugin.Common.Acquisition;

namespace Maps.Mineralogy.Plugin.Common
{
    public class ProcessingBatch
    {
        public IReadOnlyList<CollectedXRay> SpectraWithXrayLocation { get; }

        public int Count => SpectraWithXrayLocation.Count;

        public TimeSpan TileAcquisitionTime { get; set; }

        public ProcessingBatch(XRayAcquisitionBatch xRayAcquisitionBatch, List<XRaySpectrum> spectra, XRaySpectrum initialXRaySpectrum)
        {
            if (spectra == null)
            {
                throw new ArgumentException("No spectra provided by bruker service.", nameof(spectra));
            }

            // Pairing is by position, so the two lists must be the same length. For example, 100
            // locations with 99 spectra throws instead of shifting the pairs.
            if (xRayAcquisitionBatch.XRayLocations.Count != spectra.Count)
            {
                throw new ArgumentException(
                    $@"The number of spectra does not match the number of xray locations ({spectra.Count} vs {xRayAcquisitionBatch.XRayLocations.Count});");
            }

            // The dwell time is multiplied by 1000 before conversion, so 2.5 becomes 2500.
            // Convert.ToInt32 rounds halves to even.
            this.SpectraWithXrayLocation = ProcessingBatch.PackSpectraAndPosition(xRayAcquisitionBatch.XRayLocations,
                spectra, initialXRaySpectrum, Convert.ToInt32(xRayAcquisitionBatch.EdsDwellTimeInMs * 1000));
        }

        private static List<CollectedXRay> PackSpectraAndPosition(List<XRayLocation> xRayLocations, List<XRaySpectrum> spectra, XRaySpectrum initialXRaySpectrum, int dwellTimeMs)
        {
            var collectedXRays = new List<CollectedXRay>(xRayLocations.Count);

            for (int i = 0; i < xRayLocations.Count; i++)
            {
                var spectrumData = spectra[i];

                // Mutates the caller's spectrum objects; anything else holding them sees the new
                // header values.
                CopySpectrumHeaderInfoFromCache(spectrumData, initialXRaySpectrum, dwellTimeMs);

                collectedXRays.Add(new CollectedXRay(spectrumData, xRayLocations[i]));
            }

            return collectedXRays;
        }

        private static void CopySpectrumHeaderInfoFromCache(XRaySpectrum spectrum, XRaySpectrum initialXRaySpectrum, int dwellTimeMs)
        {
            // With no initial spectrum, spectra keep their own calibration, offset and times,
            // including a RealTime of 0.
            if (initialXRaySpectrum != null)
            {
                spectrum.CalibrationAbs = initialXRaySpectrum.CalibrationAbs;
                spectrum.CalibrationLin = initialXRaySpectrum.CalibrationLin;
                spectrum.SigmaAbs = initialXRaySpectrum.SigmaAbs;
                spectrum.SigmaLin = initialXRaySpectrum.SigmaLin;

                // Only a RealTime of exactly 0 is filled in, and then LifeTime is set to the same
                // value. A nonzero RealTime leaves both times as received.
                if (spectrum.RealTime == 0)
                {
                    spectrum.RealTime = dwellTimeMs;
                    spectrum.LifeTime = dwellTimeMs;
                }

                spectrum.ChannelOffset = initialXRaySpectrum.ChannelOffset;
            }
        }
    }
}
