/*
 * A particle as seen through one secondary list: the entry ids it contains, its grain count, and
 * per-entry area, weight, area share and perimeter share, each queried by entry id.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.Report.Query.Common.ReportingTypes
{
	public interface IReportingParticle
	{
		ParticleId Id { get; }
		IReadOnlyCollection<SecondaryListEntryId> MineralsWithinParticleIds { get; } 
		int TotalGrains { get; }

		Percentage GetPercentageOfPerimeterForReportingGroup(SecondaryListEntryId reportingGroupId);
		Percentage GetAreaPercentageForReportingGroup(SecondaryListEntryId reportingGroupId);
		AreaMicronsSquared GetAreaForReportingGroup(SecondaryListEntryId reportingGroupId);
		WeightGrams GetMineralWeightForReportingGroup(SecondaryListEntryId reportingGroupId);
	}
}
