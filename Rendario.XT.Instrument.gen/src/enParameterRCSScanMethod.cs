/*
 * RCS scan method: stair step at zero, multi scan at one.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enParameterRCSScanMethod
	{
		enParameterRCSScanMethodStairStep = 0,
		enParameterRCSScanMethodMultiScan = 1
	}
}
