/*
 * Geometry kinds without initializers: polygon is 0, circle 1 and circular sector 2.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enSampleGeometryType
	{
		Polygon,
		Circle,
		CircularSector
	}
}
