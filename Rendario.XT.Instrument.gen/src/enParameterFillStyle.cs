/*
 * Fill style of a pattern: solid at zero, frame at one.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enParameterFillStyle
	{
		enParameterFillStyleSolid = 0,
		enParameterFillStyleFrame = 1
	}
}
