/*
 * Bit flags for a move that combine with OR; the two highest flags are bits 28 and 29.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enMoveFlags
	{
		enPosMoveSynchronous = 1,
		enPosMoveRelative = 2,
		enPosMovePerform = 4,
		enPosMoveToLimits = 8,
		enPosMoveToSafetyLimits = 16,
		enPosMoveToLinkLimits = 32,
		enPosMoveDoNotInterruptOtherJobs = 64,
		enPosMoveCompucentric = 128,
		enPosMoveWithCapprobe = 268435456,
		enPosAllowBeforeHomed = 536870912
	}
}
