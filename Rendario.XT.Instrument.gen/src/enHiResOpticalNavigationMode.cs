/*
 * Two navigation modes whose values start at 5, so zero names no member.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enHiResOpticalNavigationMode
	{
		enHiRes = 5,
		enHiResLowMag = 6
	}
}
