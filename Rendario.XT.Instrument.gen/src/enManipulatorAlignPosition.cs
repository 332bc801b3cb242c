/*
 * Manipulator alignment positions: eucentric at zero, calibration points 1 to 15, then a gap up to
 * 20 through 22.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enManipulatorAlignPosition
	{
		enManipulatorEucentric = 0,
		enManipulatorCalibrate1 = 1,
		enManipulatorCalibrate2 = 2,
		enManipulatorCalibrate3 = 3,
		enManipulatorCalibrate4 = 4,
		enManipulatorCalibrate5 = 5,
		enManipulatorCalibrate6 = 6,
		enManipulatorCalibrate7 = 7,
		enManipulatorCalibrate8 = 8,
		enManipulatorCalibrate9 = 9,
		enManipulatorCalibrate10 = 10,
		enManipulatorCalibrate11 = 11,
		enManipulatorCalibrate12 = 12,
		enManipulatorCalibrate13 = 13,
		enManipulatorCalibrate14 = 14,
		enManipulatorCalibrate15 = 15,
		/// <summary>
		/// Values 16 to 19 are unused, so parking starts at 20, and a cast from those numbers
		/// yields no named member.
		/// </summary>
		enManipulatorParking = 20,
		enManipulatorBeforeInsertion = 21,
		enManipulatorLastPositionBeforeRetraction = 22
	}
}
