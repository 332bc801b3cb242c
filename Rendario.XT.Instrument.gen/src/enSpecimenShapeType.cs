/*
 * Specimen shapes: circle at zero, quarter circle at one, semicircle at two.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enSpecimenShapeType
	{
		enSpecimenShapeCircle = 0,
		enSpecimenShapeQuarterCircle = 1,
		enSpecimenShapeSemiCircle = 2
	}
}
