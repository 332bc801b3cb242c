/*
 * Normalization identifiers numbered 1 to 8; the last, all, is a plain value, not a mask of the
 * others.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enNormalizationID
	{
		enObjectiveLensNormalization = 1,
		enWorkingDistanceNormalization = 2,
		enC2LensNormalization = 3,
		enHighVoltageNormalization = 4,
		enSpotNormalization = 5,
		enLensModeNormalization = 6,
		enCrossOverNormalization = 7,
		enAllNormalization = 8
	}
}
