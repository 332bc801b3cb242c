/*
 * Sample control events that start at 731 and continue implicitly to 733.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enSampleControlEvents
	{
		enSampleControlEvents_AvailableSamplesChanged = 731,
		enSampleControlEvents_ActiveSampleChanged,
		enSampleControlEvents_AllowedSamplesChanged
	}
}
