/*
 * Pattern coordinates in pixels at zero or in SFS at one.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enScanPatternCoordinateSystem
	{
		enScanCoordinateSystemPixels = 0,
		enScanCoordinateSystemSFS = 1
	}
}
