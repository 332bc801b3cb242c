/*
 * Picks, from a list of range-limited peak alignments, the first one whose inclusive energy range
 * contains a given energy. When ranges overlap, list order decides, and null comes back when no
 * range matches.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.EdsCalibration;

namespace Welteren.SpectrumProcessing.Types
{
	public class MultiPeakAlignment : IMultiPeakPositionAlignment
	{
		public IList<IRangeLimitedPeakAlignment> Alignments { get; }

		public MultiPeakAlignment(IList<IRangeLimitedPeakAlignment> alignments)
		{
			Alignments = alignments;
		}

		public IRangeLimitedPeakAlignment FindAlignment(VoltageKv energy)
		{
			return Alignments.FirstOrDefault(alignment => energy >= alignment.MinimumApplicableEnergy && energy <= alignment.MaximumApplicableEnergy);
		}
	}
}
