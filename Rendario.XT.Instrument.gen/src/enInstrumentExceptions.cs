/*
 * Two error codes with fixed negative values that are not consecutive.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enInstrumentExceptions
	{
		E_MODULE_UNAVAILABLE = -2058006527,
		E_COMPUTATION_FAILED = -2040111103
	}
}
