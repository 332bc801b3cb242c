/*
 * Builds a reporting particle from raw particle info, using a lookup from compositional range to
 * secondary-list entry.
 */
using System.Collections.Generic;
using Welteren.Report.Query.Common.ReportingTypes;

namespace Welteren.Report.Query.Common.GroupFilteringHelpers
{
	public interface IReportingParticleFactory
	{
		IReportingParticle Create(
			IParticleInfo particle,
			Dictionary<CompositionalRangeId, ISecondaryListEntry> mineralIdToReportingGroupLut);
	}
}
