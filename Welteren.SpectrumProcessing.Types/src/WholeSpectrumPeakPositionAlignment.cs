/*
 * Holds one offset and one gain for aligning peak positions over a whole spectrum, exposed through
 * two alignment interfaces; Copy returns a new instance with the same values.
 */
using Welteren.BasicTypes.EdsCalibration;
using Welteren.BasicTypes.EdsCalibration.PeakAlignment;

namespace Welteren.SpectrumProcessing.Types
{
	public class WholeSpectrumPeakPositionAlignment : IGlobalPeakAlignment, IPeakPositionAlignment
	{
		public double Offset { get; }
		public double Gain { get; }

		public WholeSpectrumPeakPositionAlignment(double offset, double gain)
		{
			Offset = offset;
			Gain = gain;
		}

		public WholeSpectrumPeakPositionAlignment Copy()
		{
			return new WholeSpectrumPeakPositionAlignment(Offset, Gain);
		}
	}
}
