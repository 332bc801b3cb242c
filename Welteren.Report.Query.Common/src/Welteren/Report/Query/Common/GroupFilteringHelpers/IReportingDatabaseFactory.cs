/*
 * Supplies the secondary lists and a lookup from compositional range id to mineral. It also reads
 * a tileset's particles, capped at maxParticles.
 */
using System;
using System.Collections.Generic;
using Welteren.Report.Query.Common.ReportingTypes;

namespace Welteren.Report.Query.Common.GroupFilteringHelpers
{
	public interface IReportingDatabaseFactory
	{
		IReadOnlyList<ISecondaryList> SecondaryLists { get; }
		IReadOnlyDictionary<CompositionalRangeId, IReportingMineral> MineralIdToMineral { get; }
		List<IParticleInfo> ReadParticles(Guid tilesetId, int maxParticles = Int32.MaxValue);
	}
}
