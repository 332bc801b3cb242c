/*
 * Nozzle states as single-bit hex flags from 0x1 to 0x200 with None at zero; for example,
 * Extending 0x10 and Moving 0x100 combine to 0x110.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enNanochemixNozzleState
	{
		enNanochemixNozzleStateNone = 0x0,
		enNanochemixNozzleStateError = 0x1,
		enNanochemixNozzleStateNotHomed = 0x2,
		enNanochemixNozzleStateHoming = 0x4,
		enNanochemixNozzleStateReady = 0x8,
		enNanochemixNozzleStateExtending = 0x10,
		enNanochemixNozzleStateExtended = 0x20,
		enNanochemixNozzleStateRetracting = 0x40,
		enNanochemixNozzleStateRetracted = 0x80,
		enNanochemixNozzleStateMoving = 0x100,
		enNanochemixNozzleStateCalibrating = 0x200
	}
}
