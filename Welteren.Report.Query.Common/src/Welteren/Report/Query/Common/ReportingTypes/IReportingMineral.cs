/*
 * A mineral identified by compositional range id, with a name and a density.
 */
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.Report.Query.Common.ReportingTypes
{
	public interface IReportingMineral
	{
		CompositionalRangeId Id { get; }
		string Name { get; }
		Densitygcm3 Density { get; }
	}
}
