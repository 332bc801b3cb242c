using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.Histograms;
using Welteren.Report.Query.Common.GroupFilteringHelpers;
using Welteren.Report.Query.Common.ReportingTypes;

namespace Rendario.Applications.SelveLix.Report.Query.Common.Calculations
{
	/// <summary>
	/// The measure used to judge liberation: the area share or the perimeter share of a reporting
	/// group within a particle.
	/// </summary>
	public enum LiberationReportType
	{
		Area,
		Perimeter,
	}

	/// <summary>
	/// Extensions shared by the liberation and locking reports.
	/// </summary>
	public static class ISecondaryLiberationAndLockingReportExtensions
	{
		/// <summary>
		/// Retrieves the name associated with the given id on the report
		/// </summary>
		public static string GetName(this ISecondaryReport report, SecondaryListEntryId id)
		{
			// The name lookup is delegated to the report's source data.
			var name = report.SourceData.GetName(id);

			return name;
		}
	}
}
