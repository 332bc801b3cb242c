/*
 * Read-only view of a chosen peak: its element's atomic number, x-ray line, energy in kV, and the
 * EnergyType telling where that energy came from.
 */
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Types.StronglyTypedInteger;
using static Welteren.Utils.Common.QSUtils.QSElement;
using static Welteren.Utils.Common.QSUtils.QSElement.XrayEnergy;

namespace Welteren.SpectrumProcessing.Types
{
	public interface ISelectedPeak
	{
		AtomicNumber AtomicNumber { get; }
		ElementLine Line { get; }
		VoltageKv PeakEnergy { get; }
		EnergyType Type { get; }
	}
}
