/*
 * Milling order mode: serial at zero, parallel at one.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enParameterMillMode
	{
		enParameterMillModeSerial = 0,
		enParameterMillModeParallel = 1
	}
}
