/*
 * Immutable result that pairs an element and one of its reference lines with the peak energy
 * computed for it from a spectrum.
 */
using Welteren.Report.Types.StronglyTypedInteger;
using static Welteren.Utils.Common.QSUtils.QSElement.XrayEnergy;
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.SpectrumProcessing.Types
{
    public sealed class FittedSpectrumPeak 
	{

		public AtomicNumber Element { get; }

		public ILine Reference { get;  }

		public VoltageKv ComputedPeakEnergy { get;  }
		public FittedSpectrumPeak(AtomicNumber element, ILine reference, VoltageKv computed)
		{
			Element = element;
			Reference = reference;
			ComputedPeakEnergy = computed;
		}
	}
}
