namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// Coordinate system for manipulator control.
	/// </summary>
	public enum enManipulatorCoordinateSystem
	{
		enManipulatorCoordinateRaw = 1,
		enManipulatorCoordinateEBeam = 2,
		enManipulatorCoordinateIBeam = 4,
		enManipulatorCoordinateStage = 8,
		enManipulatorCoordinateCompustage = 16,
		enManipulatorCoordinateAll = 31
	}
}
