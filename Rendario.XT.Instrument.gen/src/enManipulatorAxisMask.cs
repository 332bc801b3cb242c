/*
 * Bit flags with one bit per axis; all axes, 15, is X|Y|Z|R combined.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enManipulatorAxisMask
	{
		enManipulatorNoAxes = 0,
		enManipulatorAxisX = 1,
		enManipulatorAxisY = 2,
		enManipulatorAxisZ = 4,
		enManipulatorAxisR = 8,
		enManipulatorAllAxes = 15
	}
}
