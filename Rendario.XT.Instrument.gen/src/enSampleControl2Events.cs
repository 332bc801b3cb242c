/*
 * Events from 831, incremented implicitly to 834; the first three mirror the 731-based sample
 * control events.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enSampleControl2Events
	{
		enSampleControl2Events_AvailableSamplesChanged = 831,
		enSampleControl2Events_ActiveSampleChanged,
		enSampleControl2Events_AllowedSamplesChanged,
		enSampleControl2Events_AllowedPositionsChanged
	}
}
