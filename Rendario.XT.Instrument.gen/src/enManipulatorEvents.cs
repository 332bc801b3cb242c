/*
 * Manipulator event identifiers numbered in sequence from 201 to 203.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enManipulatorEvents
	{
		ManipulatorPositionChanged = 201,
		ManipulatorProcessingStateChanged = 202,
		ManipulatorFunctionalityStateChanged = 203
	}
}
