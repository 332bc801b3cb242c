/*
 * Session event identifiers that start at 1 and increment implicitly, so instrument unlocked is 9.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum enSessionEvents
    {
	    event_OnUserLoggedIn = 1,
	    event_OnUserLoggedOut,
	    event_OnUserLevelChanged,
	    event_OnSessionStarted,
	    event_OnSessionStopped,
	    event_OnUserJoined,
	    event_OnUserDisjoined,
	    event_OnSessionInstrumentLocked,
	    event_OnSessionInstrumentUnlocked
    }
}
