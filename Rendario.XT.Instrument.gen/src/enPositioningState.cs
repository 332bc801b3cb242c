/*
 * Positioning states 0 to 5; they are written in hex but are sequential, not flags.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPositioningState
	{
		enPosState_None = 0,
		enPosState_Uninitialized = 0x1,
		enPosState_Ready = 0x2,
		enPosState_Moving = 0x3,
		enPosState_Homing = 0x4,
		enPosState_Error = 0x5
	}
}
