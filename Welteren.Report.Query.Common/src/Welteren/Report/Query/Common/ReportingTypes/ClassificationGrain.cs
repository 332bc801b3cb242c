/*
 * Describes a classified grain: its mineral, area, total and free-surface perimeter, and its
 * neighbour links. Each link gives a neighbouring grain id and the perimeter length they share,
 * and links are appended through AddGrainAssociations.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.Report.Query.Common.ReportingTypes
{
	public interface IGrainAssociationInfo
	{
		LengthMicrons SharedPerimeter { get; }
		GrainId NeighbouringId { get; }
	}

	public interface IClassificationGrain
	{
		GrainId Id { get; }
		IReportingMineral MineralInfo { get; }
		AreaMicronsSquared Area { get; }
		LengthMicrons Perimeter { get; }
		LengthMicrons FreeSurfacePerimeter { get; }
		IReadOnlyList<IGrainAssociationInfo> GrainAssociations { get; }
		void AddGrainAssociations(IGrainAssociationInfo grainAssociationInfo);
	}
}
