using System.Collections.Generic;
using Welteren.Report.Query.Common.ReportingTypes;

namespace Welteren.Report.Query.Common.GroupFilteringHelpers
{
	/// <summary>
	/// Produces the result for one secondary list from the given particles.
	/// </summary>
	public interface ISecondaryListResultFactory
	{
		/// <summary>
		/// Does all the work of mapping from particle
		/// </summary>
		SecondaryListResult CreateSecondaryListResult(
			ISecondaryList secondaryListInfo,
			IReadOnlyList<IParticleInfo> particles,
			IReportingParticleFactory reportingParticleFactory);
	}
}
