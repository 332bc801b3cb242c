/*
 * Move types numbered 0 to 3; zero, the default, is EBeam.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enMoveType
	{
		enPosMoveEBeam = 0,
		enPosMoveIBeam = 1,
		enPosMoveStage = 2,
		enPosMoveIRBeam = 3
	}
}
