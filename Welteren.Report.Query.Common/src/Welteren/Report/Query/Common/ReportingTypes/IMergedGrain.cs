/*
 * Describes grains merged under one secondary-list entry, keyed by grain id, with their combined
 * area, weight and perimeter measures.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.Report.Query.Common.ReportingTypes
{
	public interface IMergedGrain
	{
		ISecondaryListEntry ReportingGroupInfo { get; }
		Dictionary<GrainId, IClassificationGrain> Grains { get; }
		AreaMicronsSquared Area { get; }
		LengthMicrons FreeSurfacePerimeter { get; }
		LengthMicrons MergedPerimeter { get; }
		WeightGrams Weight { get; }
	}
}
