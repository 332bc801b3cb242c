/*
 * A named secondary list whose entries are keyed by secondary-list entry id.
 */
using System.Collections.Generic;

namespace Welteren.Report.Query.Common.ReportingTypes
{
	public interface ISecondaryList
	{
		SecondaryListId Id { get; }
		string Name { get; }
		Dictionary<SecondaryListEntryId, ISecondaryListEntry> ReportingGroups { get; }
	}
}
