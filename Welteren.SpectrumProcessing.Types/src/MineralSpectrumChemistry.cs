/*
 * Describes a reference spectrum together with its elemental composition in percent. It is either
 * a named mineral with a given composition or a pure element at 100%. The composition is filtered
 * and frozen at construction. ToString renders the name, the total counts and the composition
 * ordered by atomic number.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Types.StronglyTypedInteger;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.QSUtils;

namespace Welteren.SpectrumProcessing.Types
{
	public sealed class MineralSpectrumChemistry
	{
		public string Name { get; }
		public ISpectrum MineralSpectrum { get;  }

		public IReadOnlyDictionary<AtomicNumber, Percentage> Composition { get;  }
	
		public MineralSpectrumChemistry(string name, ISpectrum mineralSpectrum,
			IEnumerable<KeyValuePair<AtomicNumber, Percentage>> composition)
		{
			Name = name;
			MineralSpectrum = mineralSpectrum;
			// Entries of zero or negative percentage are dropped, so Composition lists only the
			// elements actually present.
			Composition = composition.Where(kvp => kvp.Value.Value > 0).ToDictionary();
		}

		/// <summary>
		/// The name becomes the element's symbol, taken from the periodic table.
		/// </summary>
		public MineralSpectrumChemistry(ISpectrum elementSpectrum, AtomicNumber elementalAtomicNumber) : this(QSPeriodicTable.GetElement(elementalAtomicNumber.Value).Symbol, elementSpectrum, CreateCompositionForElement(elementalAtomicNumber))
		{ }

		private static IReadOnlyDictionary<AtomicNumber, Percentage> CreateCompositionForElement(AtomicNumber elementalAtomicNumber)
		{
			return new Dictionary<AtomicNumber, Percentage>
			{
				{ elementalAtomicNumber, Percentage.OneHundredPercent()}
			};
		}

		public override string ToString()
		{
			// Each entry is written as symbol, colon and percentage, ordered by atomic number and
			// joined with commas that have no following space.
			var composition = string.Join(",", Composition.OrderBy(o => o.Key.Value).Select(e => string.Format("{0}: {1}", QSPeriodicTable.GetElement(e.Key.Value).Symbol, e.Value)).ToArray());

			return string.Format("{0}: {1} counts; {2}", Name, MineralSpectrum.TotalCounts, composition);
		}
	}
}
