/*
 * Optical modes: standard at zero, analytical at one, fish eye at two.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enSemOpticalMode
	{
		enSemOpticalModeStandard = 0,
		enSemOpticalModeAnalytical = 1,
		enSemOpticalModeFishEye = 2
	}
}
