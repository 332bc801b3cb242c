/*
 * Raw particle data read before reporting: id, perimeter, area counting internal voids, density,
 * weight, and classified grains keyed by grain id.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.Report.Query.Common.ReportingTypes
{
	public interface IParticleInfo
	{
		ParticleId Id { get; }
		LengthMicrons PerimeterLength { get; }
		AreaMicronsSquared AreaMicronsSquaredIncludingInternalVoids { get; }
		Densitygcm3 Density { get; }
		WeightGrams Weight { get; }
		Dictionary<GrainId, IClassificationGrain> Grains { get; }
	}
}
