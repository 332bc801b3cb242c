/*
 * Circular scan directions; outer-to-inner is zero and dynamic inner-to-outer is two.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enParameterCircularScanDirection
	{
		enParameterCircularScanDirectionOuterToInner = 0,
		enParameterCircularScanDirectionInnerToOuter = 1,
		enParameterCircularScanDirectionDynamicInnerToOuter = 2
	}
}
