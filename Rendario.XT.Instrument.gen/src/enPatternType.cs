/*
 * Pattern shapes numbered 0 to 10 without gaps; group is 8 and polygon, the last, is 10.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPatternType
	{
		enPatternTypeLine = 0,
		enPatternTypePolyLine = 1,
		enPatternTypeCircle = 2,
		enPatternTypeRectangle = 3,
		enPatternTypeCCS = 4,
		enPatternTypeRCS = 5,
		enPatternTypeBitmap = 6,
		enPatternTypeTriangle = 7,
		enPatternTypeGroup = 8,
		enPatternTypeStreamFile = 9,
		enPatternTypePolygon = 10
	}
}
