/*
 * Polarity values start at 1, so zero names no polarity.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPolarity
	{
		enPolarityPositive = 1,
		enPolarityNegative = 2
	}
}
