/*
 * Turns one collected x-ray spectrum and its location into a new MeasuredPoint for the given tile
 * and spectrum id, carrying over the represented region and its mask.
 */
using Maps.Mineralogy.Plugin.Common;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System.Drawing;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MeasuredPointCreator : IMeasuredPointCreator
    {
        public MeasuredPoint CreateMeasuredPointFromXray(ISpectrumAndLocation collectedXRay, Point tile, int spectrumId)
        {
            var location = collectedXRay.Location.XRayCoordinate;
            var spectrum = collectedXRay.Spectrum;
            var xRayLocation = collectedXRay.Location;

            // Live time and real time fall back to their default value of zero when the spectrum
            // lacks them. The fifth argument is always null.
            return MeasuredPoint.CreateNew(
                tile,
                location,
                xRayLocation.RepresentedRegion,
                xRayLocation.RepresentedRegionMask,
                null,
                spectrumId,
                spectrum.LiveTime.GetValueOrDefault(),
                spectrum.RealTime.GetValueOrDefault());
        }
    }
}
