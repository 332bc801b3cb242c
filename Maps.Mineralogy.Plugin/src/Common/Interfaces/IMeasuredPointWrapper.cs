/*
 * Declares a read-only view of one measured point. It covers its spectrum, live and real times,
 * the region it represents, its position and its X-ray location.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System.Drawing;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
	public interface IMeasuredPointWrapper
	{
		MeasuredPoint MeasuredPoint { get; }

		ISpectrum Spectrum { get; }

		double LiveTime { get; }

		double RealTime { get; }

		Rectangle RepresentedRegion { get; }

        Point Position { get; }

        XRayLocation XRayLocation { get; }
	}
}
