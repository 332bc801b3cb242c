/*
 * OmniProbe states from offline at zero to retracted at three.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enOmniProbeState
	{
		enOmniProbeStateOffline = 0,
		enOmniProbeStateDisabled = 1,
		enOmniProbeStateInserted = 2,
		enOmniProbeStateRetracted = 3
	}
}
