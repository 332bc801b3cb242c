/*
 * Scan directions 0 to 6; the first four are swapped against the rectangular variant, so casting 0
 * between the two enums turns top-to-bottom into bottom-to-top.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enParameterScanDirection
	{
		enParameterScanDirectionTopToBottom = 0,
		enParameterScanDirectionBottomToTop = 1,
		enParameterScanDirectionLeftToRight = 2,
		enParameterScanDirectionRightToLeft = 3,
		enParameterScanDirectionDynamicTopToBottom = 4,
		enParameterScanDirectionDynamicLeftToRight = 5,
		enParameterScanDirectionDynamicAllDirections = 6
	}
}
