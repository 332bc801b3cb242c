/*
 * Polygon scan path: serpentine at zero, raster at one.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enParameterPolygonScanType
	{
		enParameterPolygonScanSerpentine = 0,
		enParameterPolygonScanRaster = 1
	}
}
