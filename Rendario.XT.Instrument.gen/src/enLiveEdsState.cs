/*
 * Three states: idle at zero, disabled at one and acquiring at two.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enLiveEdsState
	{
		enIdle = 0,
		enDisabled = 1,
		enAcquiring = 2
	}
}
