/*
 * Declares a disposable judge of which solid solutions need long counting. It exposes each one's
 * minimum photon count and decides the question for a measured spectrum.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Interfaces {
	public interface ILongCountMineralJudge : IDisposable
	{
		List<SolidSolutionEntry> GetListOfLongCountSolidSolutions();

		bool AnyLongCountMineralDefined { get; }
	
		IReadOnlyDictionary<SolidSolutionEntry, int> MinimumPhotonCountPerSolidSolution { get; }

		/// <summary>
		/// The bool answers whether to long-count at this point; the out parameter carries the
		/// minimum photon count to use.
		/// </summary>
		bool ShouldPerformLongCountAtMeasuredPoint(ISpectrum mineralSpectrum, out int minimumPhotonCount);
	}
}
