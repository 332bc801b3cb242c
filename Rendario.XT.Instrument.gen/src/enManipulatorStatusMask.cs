/*
 * Status bit flags, each a distinct power of two from 1 to 256, so several can be ORed into one
 * value.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enManipulatorStatusMask
	{
		enManipulatorIsOnline = 1,
		enManipulatorCanInsert = 2,
		enManipulatorIsInserting = 4,
		enManipulatorIsInserted = 8,
		enManipulatorCanRetract = 16,
		enManipulatorIsRetracting = 32,
		enManipulatorIsRetracted = 64,
		enManipulatorCanMove = 128,
		enManipulatorIsMoving = 256
	}
}
