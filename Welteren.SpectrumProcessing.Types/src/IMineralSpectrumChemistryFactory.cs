/*
 * Declares a factory that builds a MineralSpectrumChemistry from a solid-solution compositional
 * range id and a mineral spectrum.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;

namespace Welteren.SpectrumProcessing.Types
{
	public interface IMineralSpectrumChemistryFactory
	{
		MineralSpectrumChemistry Create(
			SolidSolutionCompositionalRangeId id, ISpectrum mineralSpectrum);
	}
}
