/*
 * A named secondary-list entry that groups compositional ranges, each mapped to its reporting
 * mineral.
 */
using System.Collections.Generic;

namespace Welteren.Report.Query.Common.ReportingTypes
{
	public interface ISecondaryListEntry
	{
		SecondaryListEntryId Id { get; }
		string Name { get; }
		Dictionary<CompositionalRangeId, IReportingMineral> CompositionalRangesInEntry { get; }
	}
}
