/*
 * Pairs a MeasuredPoint with a spectrum and an X-ray location, passing timing, region and position
 * straight through from the wrapped point.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using System.Drawing;

namespace Maps.Mineralogy.Plugin.Common
{
    public class MeasuredPointWrapper : IMeasuredPointWrapper
    {
        public MeasuredPoint MeasuredPoint { get; }
        public ISpectrum Spectrum { get; }
        public double LiveTime => MeasuredPoint.LiveTime;
        public double RealTime => MeasuredPoint.RealTime;
        public Rectangle RepresentedRegion => MeasuredPoint.RepresentedRegion;

        public XRayLocation XRayLocation { get; }

        public Point Position => MeasuredPoint.Position;

        /// <summary>
        /// The spectrum and location are held as given; nothing checks that they match the measured
        /// point.
        /// </summary>
        public MeasuredPointWrapper(MeasuredPoint mp, ISpectrum spectrum, XRayLocation xRayLocation)
        {
            MeasuredPoint = mp;
            Spectrum = spectrum;
            XRayLocation = xRayLocation;
        }
    }
}
