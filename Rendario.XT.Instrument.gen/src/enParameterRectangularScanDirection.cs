/*
 * Rectangular scan directions numbered 0 to 7, ordered differently from enParameterScanDirection:
 * here bottom-to-top is zero, there top-to-bottom is.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enParameterRectangularScanDirection
	{
		enParameterRectangularScanDirectionBottomToTop = 0,
		enParameterRectangularScanDirectionTopToBottom = 1,
		enParameterRectangularScanDirectionRightToLeft = 2,
		enParameterRectangularScanDirectionLeftToRight = 3,
		enParameterRectangularScanDirectionDynamicTopToBottom = 4,
		enParameterRectangularScanDirectionDynamicLeftToRight = 5,
		enParameterRectangularScanDirectionDynamicAllDirections = 6,
		/// <summary>
		/// Along-long-edge, at 7, has no counterpart in enParameterScanDirection.
		/// </summary>
		enParameterRectangularScanDirectionAlongLongEdge = 7
	}
}
