/*
 * Holds locking results per secondary-list entry. An entry pairs an id with a percentage per
 * liberation category and a total particle count. The report type indexes these entries by id,
 * both flat as a summary and nested under a second entry id.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Query.Common.GroupFilteringHelpers;
using Welteren.Report.Query.Common.ReportingTypes;

namespace Rendario.Applications.SelveLix.Report.Query.Common.Calculations
{
	public class LockingDetailEntry
	{
		public LockingDetailEntry(
			SecondaryListEntryId id,
			Dictionary<LockingLiberationCategory, Percentage> liberation, 
			long totalParticleCount)
		{
			Id = id;
			// The caller's dictionary is stored, not copied.
			Liberation = liberation;
			TotalParticleCount = totalParticleCount;
		}

		public SecondaryListEntryId Id { get; }
		public IReadOnlyDictionary<LockingLiberationCategory, Percentage> Liberation { get; }
		public long TotalParticleCount { get; }
	}

	class SecondaryLockingReportType : ISecondaryLockingReportType
	{
		public IReadOnlyDictionary<SecondaryListEntryId, LockingDetailEntry> Summary { get; set; }
		public IReadOnlyDictionary<SecondaryListEntryId, Dictionary<SecondaryListEntryId, LockingDetailEntry>> LockingAssociationByMineral { get; set; }
	}
}
