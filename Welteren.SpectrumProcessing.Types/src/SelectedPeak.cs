/*
 * Immutable peak record made only through three factories. Theoretical and measured peaks carry an
 * element and a line, while artificial peaks carry only an energy and end up typed Fake. Measured
 * peaks keep their fit statistics, and both FWHM values are derived from the stored standard
 * deviation on each access. Peaks order by energy value alone.
 */
using System;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Types.StronglyTypedInteger;
using static Welteren.Utils.Common.QSUtils.QSElement;
using static Welteren.Utils.Common.QSUtils.QSElement.XrayEnergy;

namespace Welteren.SpectrumProcessing.Types
{
	public sealed class SelectedPeak : IComparable<SelectedPeak>, ISelectedPeak
	{
		public AtomicNumber AtomicNumber { get; }
		public ElementLine Line { get; }
		public VoltageKv PeakEnergy { get; }
		public VoltageKv StandardDeviation { get; }
		public double Gain { get; }
		public double R2Error { get; }
		/// <summary>
		/// Computed on every read from StandardDeviation, so theoretical and artificial peaks,
		/// whose deviation is zero, pass zero into GetFwHm.
		/// </summary>
		public VoltageKv Fwhm => VoltageKv.Create(EdsDetectorResolutionTheoretical.GetFwHm(StandardDeviation.Value));
		public VoltageKv MnFwhm => EdsDetectorResolutionTheoretical.GetMnFwhmFromArbitraryPeakFwhm(PeakEnergy, Fwhm);
		public EnergyType Type { get; }

		public static SelectedPeak CreateTheoretical(AtomicNumber z, ElementLine line, VoltageKv peakEnergy)
		{
			return new SelectedPeak(z, line, peakEnergy, VoltageKv.Zero(), 1, 1, EnergyType.Theoretical);
		}

		public static SelectedPeak CreateMeasured(AtomicNumber z, ElementLine line, VoltageKv peakEnergy, VoltageKv standardDeviation, double gain, double r2Error)
		{
			return new SelectedPeak(z, line, peakEnergy, standardDeviation, gain, r2Error, EnergyType.Measured);
		}

		public static SelectedPeak CreateArtificial(VoltageKv peakEnergy)
		{
			// Uses the energy-only constructor directly, so AtomicNumber and Line keep their
			// default values and Type stays Fake.
			return new SelectedPeak(peakEnergy, VoltageKv.Zero(), 1, 1);
		}
		/// <summary>
		/// The chained energy-only constructor runs first and sets Type to Fake; the assignment
		/// here then overwrites it with the given type.
		/// </summary>
		private SelectedPeak(AtomicNumber z, ElementLine line, VoltageKv peakEnergy, VoltageKv standardDeviation, double gain, double r2Error, EnergyType peakType) : this(peakEnergy, standardDeviation, gain, r2Error)
		{
			AtomicNumber = z;
			Line = line;
			Type = peakType;
		}

		private SelectedPeak(VoltageKv fakeEnergy, VoltageKv standardDeviation, double gain, double r2Error)
		{
			PeakEnergy = fakeEnergy;
			StandardDeviation = standardDeviation;
			Gain = gain;
			R2Error = r2Error;
			Type = EnergyType.Fake;
		}

		public override string ToString()
		{
			// Only CreateTheoretical produces this type, and its deviation is always zero, so the
			// deviation is left out of the text.
			var peakType = Type == EnergyType.Theoretical
				? $"{Type}"
				: $"{StandardDeviation} {Type}";
			return $"{PeakEnergy}, {AtomicNumber}, Line {Line}, {peakType}";
		}

		public int CompareTo(SelectedPeak other)
		{
			// Only the energy value is compared, so two peaks of different elements at the same
			// energy rank as equal; a null other throws when its energy is read.
			return PeakEnergy.Value.CompareTo(other.PeakEnergy.Value);
		}
	}
}
