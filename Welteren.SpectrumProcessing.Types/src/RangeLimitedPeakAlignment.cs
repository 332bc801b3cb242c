/*
 * Immutable offset and gain pair that applies only between a minimum and a maximum energy;
 * MultiPeakAlignment chooses among these by range. ToString prints it as min-max followed by the
 * offset and the gain.
 */
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.EdsCalibration;

namespace Welteren.SpectrumProcessing.Types
{
	public sealed class RangeLimitedPeakAlignment : IRangeLimitedPeakAlignment
	{
		public VoltageKv MinimumApplicableEnergy { get;  }
		public VoltageKv MaximumApplicableEnergy { get;  }
		public double Offset { get;  }
		public double Gain { get;  }

		public RangeLimitedPeakAlignment(VoltageKv minimum, VoltageKv maximum, double offset, double gain)
		{
			MinimumApplicableEnergy = minimum;
			MaximumApplicableEnergy = maximum;
			Offset = offset;
			Gain = gain;
		}

		public override string ToString()
		{
			return $"{MinimumApplicableEnergy}-{MaximumApplicableEnergy}: Offset={Offset}, Gain={Gain}";
		}
	}
}
