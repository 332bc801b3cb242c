/*
 * Control item kinds; Integer is implicitly 2, StringState is implicitly 7, and 4 is skipped.
 */
namespace Rendario.XT.Common.gen
{
	public enum enControlItemType
	{
		enControlItemTypeUnknown = -1,
		enControlItemTypeBoolean = 1,
		enControlItemTypeInteger,
		enControlItemTypeFloat = 3,
		enControlItemTypeFloatPair = 5,
		enControlItemTypeState = 6,
		enControlItemTypeStringState
	}
}
