/*
 * Four image unit choices; zero, the default, is Dac.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enImageUnit
	{
		enImageUnitDac = 0,
		enImageUnitPixel = 1,
		enImageUnitRelative = 2,
		enImageUnitAbsolute = 3
	}
}
