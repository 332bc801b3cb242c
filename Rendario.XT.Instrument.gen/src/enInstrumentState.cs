/*
 * Instrument states from 0 to 8, running from startup at 1 to shutdown at 8; zero, the default
 * value, is unknown.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enInstrumentState
	{
		enInstrumentStateUnknown = 0,
		enInstrumentStateStartup = 1,
		enInstrumentStateIdle = 2,
		enInstrumentStateError = 3,
		enInstrumentStateService = 4,
		enInstrumentStateUncontrollable = 5,
		enInstrumentStateInteractive = 6,
		enInstrumentStateBusy = 7,
		enInstrumentStateShutdown = 8
	}
}
