using System.Collections.Generic;
using System.Linq;
using Welteren.Utils.Common.QSUtils;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	/// <summary>
	/// A collection of methods which extend the MineralComponent class.
	/// </summary>
	public static class MineralComponentExtensions
	{
		/// <summary>
		/// Determines whether a mineral component is compatible with the EDS software.  Components with zero
		/// percentages and that don't have calibration data in the spectral database will cause the 
		/// software to crash.
		/// </summary>
		/// <param name="mineralComponent">The mineral component.</param>
		public static bool IsEdsFriendly(this MineralComponent mineralComponent)
		{
			// Both tests must pass: a zero or negative percentage fails even for an element with
			// spectra, and an element symbol outside the list fails whatever its percentage.
			return mineralComponent.Percentage > 0 && ElementsWithSpectra.Contains(mineralComponent.ElementSymbol);
		}

		/// <summary>
		/// Built once from the periodic table minus the excluded symbols; repeats across the
		/// exclusion lists (He, Pm) are harmless because Except is a set difference.
		/// </summary>
		private static readonly List<string> ElementsWithSpectra = QSPeriodicTable.ElementsByNumber.Select(e => e.Symbol).Except(new[]
		{
			"H", "He", "Li", "Be", "B"
		}).Except(new[] { "Rb", "N", "Pm" }).Except(new[] { "He", "Ne", "Ar", "Kr", "Xe", "Rn" }).Except(new[] { "Tc", "Pm", "Po", "At", "Fr", "Ra", "Ac", "Pa" }).ToList();
	}
}
