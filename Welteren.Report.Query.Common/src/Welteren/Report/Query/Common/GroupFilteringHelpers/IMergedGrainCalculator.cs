using System.Collections.Generic;
using Welteren.Report.Query.Common.ReportingTypes;

namespace Welteren.Report.Query.Common.GroupFilteringHelpers
{
	/// <summary>
	/// Groups connected grains of the same reporting group into merged grains.
	/// </summary>
	public interface IMergedGrainCalculator
	{
		/// <summary>
		/// Find all the connected grains in a particle that are made of the same mineral or reporting group as the parameter input.
		/// Any grain not connected is a "merged" separate grain. The data is broken down by merged area and weight.
		///  
		///  In the popular "locking reports", the data is mostly report in % of merged area
		/// and the average of the number of merged grains for all grains in a particle, as a measure of locking.
		/// </summary>
		List<IMergedGrain> FindMergedGrains(Dictionary<CompositionalRangeId, ISecondaryListEntry> mineralIdToReportingGroupLut,
			Dictionary<GrainId, IClassificationGrain> allGrainsInParticle);
	}
}
