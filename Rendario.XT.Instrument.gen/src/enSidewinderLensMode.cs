/*
 * Lens modes DECEL at 1 and ACCEL at 2; zero names neither.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enSidewinderLensMode
	{
		enSidewinderLensModeDECEL = 1,
		enSidewinderLensModeACCEL = 2
	}
}
