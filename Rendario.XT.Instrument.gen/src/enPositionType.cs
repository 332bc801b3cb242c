/*
 * Position kinds in which the Fib members reuse 0, 2 and 3, so they equal current, start and
 * target.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPositionType
	{
		enPositionCurrent = 0,
		enPositionLast = 1,
		enPositionStart = 2,
		enPositionTarget = 3,
		enPositionHistory = 4,
		enPositionFibCurrent = 0,
		enPositionFibStart = 2,
		enPositionFibTarget = 3
	}
}
