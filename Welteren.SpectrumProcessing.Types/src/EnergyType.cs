/*
 * Lists the sources a peak energy can come from.
 */
namespace Welteren.SpectrumProcessing.Types
{
	public enum EnergyType
	{
		Fake,
		Theoretical,
		Measured,
		Deconvolution,
		Fit
	}
}
